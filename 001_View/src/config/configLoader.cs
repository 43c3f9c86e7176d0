/*
 * Holds the game's configuration tables, parsed from one JSON text, plus helpers that read single
 * values out of them. Create deserializes the text with Json.NET, then groups the HerosLevel rows
 * by their getID value into GenedHerosLevel and seeds the free-cast hero list. InitForTool fills
 * the same tables from dictionaries built elsewhere, but builds neither of those extras. The
 * lookup helpers read through Game.instance.configObject rather than through the instance they are
 * called on, so they reflect whichever ConfigData is installed there. Each row class implements
 * IConfigEntity<int>, exposing its key through getID and a readable dump through ToString.
 */
using System.Collections.Generic;
using util;
using Newtonsoft.Json;
namespace config
{
/// <summary>
/// Root object that JSON is deserialized into; each public property name must match a top-level
/// JSON key for that table to be filled, otherwise it stays null.
/// </summary>
public class ConfigData
{
    /// <summary>
    /// Most tables are keyed by the int row id taken from the JSON object's property names; only
    /// HerosLevel arrives as a flat list, which Create then indexes.
    /// </summary>
    public Dictionary<int, CupDivision> CupDivision {get;set;}
    public Dictionary<int, Heros> Heros {get;set;}
    public List<HerosLevel> HerosLevel {get;set;}
    public Dictionary<int, AttackRadius> AttackRadius {get;set;}
    public Dictionary<int, Skill> Skill {get;set;}
    public Dictionary<int, Buff> Buff {get;set;}
    public Dictionary<int, Equipment> Equipment {get;set;}
    public Dictionary<int, Halo> Halo {get;set;}
    public Dictionary<int, ItemMaterial> Material {get;set;}
    public Dictionary<int, Chest> Chest {get;set;}
    public Dictionary<int, Forge> Forge {get;set;}
    public Dictionary<int, Shop> Shop {get;set;}
    public Dictionary<int, DefaultHero> DefaultHero {get;set;}
    public Dictionary<int, DefaultProperty> DefaultMater {get;set;}
    public Dictionary<int, DefaultOutSkill> DefaultOutSkill {get;set;}
    public Dictionary<int, DefaultProperty> BattleConfig {get;set;}
    public Dictionary<int, DefaultProperty> GameVersionConfig {get;set;}
    public Dictionary<int, DefaultOutSkill> DefaultForge {get;set;}
    public Dictionary<int, DefaultOutSkill> AvailableHeros {get;set;}
    public Dictionary<int, DefaultOutSkill> AvailableForges {get;set;}
    public Dictionary<int, BattleRewardGold> WinGold {get;set;}
    public Dictionary<int, BattleRewardGold> LoseGold {get;set;}
    public Dictionary<int, DefaultProperty> FirstWinGold {get;set;}
    public Dictionary<int, BattleRewardGold> LadderWinGold {get;set;}
    public Dictionary<int, BattleRewardGold> LadderLoseGold {get;set;}
    public Dictionary<int, DefaultProperty> BattleLimitGold {get;set;}
    public Dictionary<int, DefaultProperty> HeroLimitLevel {get;set;}
    public Dictionary<int, Medal> Medal {get;set;}
    public Dictionary<int, ShopPool> ShopPool {get;set;}
    public Dictionary<int, Gold> Gold {get;set;}
    public Dictionary<int, Diamond> Diamond {get;set;}
    public Dictionary<int, OutSideSkill> OutSideSkill {get;set;}
    public Dictionary<int, Task> Task {get;set;}
    public Dictionary<int, RewardPool> RewardPool {get;set;}
    public Dictionary<int, UnlockPool> UnlockPool {get;set;}
    public Dictionary<int, EloS> EloS {get;set;}
    public Dictionary<int, EloK> EloK {get;set;}
    public Dictionary<int, EloReward> EloReward {get;set;}
    public Dictionary<int, RankUnlock> RankUnlock {get;set;}
    public Dictionary<int, MessageList> MessageList {get;set;}
    public Dictionary<int, DefaultProperty> MatchRankRange {get;set;}

    public Dictionary<int, DefaultOutSkill> AvailableOutSkill {get;set;}
    public Dictionary<int, DefaultProperty> FirstWinMaterial {get;set;}
    public Dictionary<int, DefaultProperty> LadderMedalId {get;set;}
    public Dictionary<int, DefaultProperty> MutextUnlockHero {get;set;}
    public Dictionary<int, DefaultOutSkill> WelcomeMail {get;set;}
    public Dictionary<int, Mail> Mail {get;set;}
    public Dictionary<int, DefaultProperty> DefaultMedal {get;set;}
    public Dictionary<int, DefaultProperty> StrongHoldFirstTarget {get;set;}
    public Dictionary<int, DefaultProperty> StrongHoldSecondTarget {get;set;}
    public Dictionary<int, DefaultProperty> LoginRewardMail {get;set;}
    public Dictionary<int, DefaultProperty> LoginRewardLastTime {get;set;}
    public Dictionary<int, DefaultProperty> ActivityNotifyMail{get;set;}
    public Dictionary<int, DefaultOutSkill> FacebookStar{get;set;}
    public Dictionary<int, DefaultProperty> FacebookLastDay{get;set;}
    public Dictionary<int, Activity> Activity{get;set;}
    public Dictionary<int, Product> Product{get;set;}
    public Dictionary<int, Tips> Tips{get;set;}
    public Dictionary<int, API> GoogleAPI{get;set;}
    // HerosLevel对应的数据，方便获取
    public Dictionary<int, List<HerosLevel>> GenedHerosLevel;

    /// <summary>
    /// The three name pools feed random_name, which concatenates one entry from each; they start
    /// empty and are private, so Json.NET does not fill them.
    /// </summary>
    private List<string> _first_name = new List<string>();
    private List<string> _middle_name = new List<string>();
    private List<string> _last_name = new List<string>();
    /// <summary>
    /// Filled only by Create; FreeCastHeroIDs hands this same list object out to callers.
    /// </summary>
    private List<int> _freeCastHeroIDs = new List<int>();

    /// <summary>
    /// Builds a ConfigData from JSON text; if the text deserializes to null, or lacks a HerosLevel
    /// array, the following steps throw NullReferenceException.
    /// </summary>
    public static ConfigData Create(string data)
    {
        ConfigData ret = JsonConvert.DeserializeObject<ConfigData>(data);
        // The index is rebuilt from scratch on each call, so any GenedHerosLevel value present in
        // the JSON is discarded.
        ret.GenedHerosLevel = new Dictionary<int, List<HerosLevel>>();
        // Groups rows by getID while keeping file order inside each group; for example rows whose
        // ids are 5, 5, 7 give {5: [first, second], 7: [third]}.
        foreach(HerosLevel hl in ret.HerosLevel)
        {
            List<HerosLevel> l = null;
            // TryGetValue avoids a second lookup: an existing list is extended in place, otherwise
            // a one-element list is stored under the new key.
            if(ret.GenedHerosLevel.TryGetValue(hl.getID(), out l))
            {
                l.Add(hl);
            }
            else
            {
                List<HerosLevel> new_l = new List<HerosLevel>();
                new_l.Add(hl);
                ret.GenedHerosLevel[hl.getID()] = new_l;
            }
        }

        // 为了1.0版本做的处理
        ret._freeCastHeroIDs.Add(100024);
        // At this point _freeCastHeroIDs holds exactly the single hero ID added above, since
        // Create always works on a freshly deserialized object.
        return ret;
    }

    /// <summary>
    /// Assigns every table from the given dictionaries by reference, so later changes to those
    /// dictionaries show through; many parameters share one type, so a swapped argument compiles
    /// without complaint. GenedHerosLevel and _freeCastHeroIDs are left as they were, so code
    /// relying on them must set them up separately.
    /// </summary>
    public void InitForTool(
                        Dictionary<int, CupDivision> cupDivision,
                        Dictionary<int, Heros> heros,
                        List<HerosLevel> herosLevel,
                        Dictionary<int, AttackRadius> attackRadius,
                        Dictionary<int, Skill> skill,
                        Dictionary<int, Buff> buff,
                        Dictionary<int, Equipment> equipment,
                        Dictionary<int, Halo> halo,
                        Dictionary<int, ItemMaterial> material,
                        Dictionary<int, Chest> chest,
                        Dictionary<int, Forge> forge,
                        Dictionary<int, Shop> shop,
                        Dictionary<int, DefaultHero> defaultHero,
                        Dictionary<int, DefaultProperty> defaultMater,
                        Dictionary<int, DefaultOutSkill> defaultOutSkill,
                        Dictionary<int, DefaultProperty> battleConfig,
                        Dictionary<int, DefaultProperty> gameVersion,
                        Dictionary<int, DefaultOutSkill> defaultForge,
                        Dictionary<int, DefaultOutSkill> availableHeros,
                        Dictionary<int, DefaultOutSkill> availableForges,
                        Dictionary<int, Medal> medal,
                        Dictionary<int, ShopPool> shoppool,
                        Dictionary<int, Gold> gold,
                        Dictionary<int, Diamond> diamond,
                        Dictionary<int, OutSideSkill> outskill,
                        Dictionary<int, Task> task,
                        Dictionary<int, RewardPool> rewardPool,
                        Dictionary<int, UnlockPool> unlockPoo,
                        Dictionary<int, BattleRewardGold> winGold,
                        Dictionary<int, BattleRewardGold> loseGold,
                        Dictionary<int, DefaultProperty> firstWinGold,
                        Dictionary<int, BattleRewardGold> ladderWinGold,
                        Dictionary<int, BattleRewardGold> ladderLoseGold,
                        Dictionary<int, DefaultProperty> battleLimitGold,
                        Dictionary<int, DefaultProperty> heroLimitLevel,
                        Dictionary<int, EloS> elos,
                        Dictionary<int, EloK> elok,
                        Dictionary<int, EloReward> eReward,
                        Dictionary<int, RankUnlock> rankUnlock,
                        Dictionary<int, MessageList> messageList,
                        Dictionary<int, DefaultProperty> matchRankRange,
                        Dictionary<int, DefaultOutSkill> availableOutSkill,
                        Dictionary<int, DefaultProperty> firstWinMaterial,
                        Dictionary<int, DefaultProperty> ladderMedalId,
                        Dictionary<int, DefaultProperty> mutexUnlockHero,
                        Dictionary<int, DefaultOutSkill> welcomeMail,
                        Dictionary<int, Mail> mail,
                        Dictionary<int, DefaultProperty> defaultMedal,
                        Dictionary<int, DefaultProperty> strongHoldFirstTarget,
                        Dictionary<int, DefaultProperty> strongHoldSecondTarget,
                        Dictionary<int, DefaultProperty> loginRewardMail,
                        Dictionary<int, DefaultProperty> loginRewardLastTime,
                        Dictionary<int, DefaultProperty> activityNotifyMail,
                        Dictionary<int, DefaultOutSkill> facebookStar,
                        Dictionary<int, DefaultProperty> facebookLastDay,
                        Dictionary<int, Activity> activity,
                        Dictionary<int, Product> product,
                        Dictionary<int, Tips> tips,
                        Dictionary<int, API> api)

    {
       // Plain reference assignments in parameter order; no copying, validation or null checks
       // take place.
       this.CupDivision = cupDivision;
       this.Heros = heros;
       this.HerosLevel = herosLevel;
       this.AttackRadius = attackRadius;
       this.Skill = skill;
       this.Buff = buff;
       this.Equipment = equipment;
       this.Halo = halo;
       this.Material = material;
       this.Chest = chest;
       this.Forge = forge;
       this.Shop = shop;
       this.DefaultHero = defaultHero;
       this.DefaultMater = defaultMater;
       this.DefaultOutSkill = defaultOutSkill;
       this.BattleConfig = battleConfig;
       this.GameVersionConfig = gameVersion;
       this.DefaultForge = defaultForge;
       this.AvailableHeros = availableHeros;
       this.AvailableForges = availableForges;
       this.Medal = medal;
       this.ShopPool = shoppool;
       this.Gold = gold;
       this.Diamond = diamond;
       this.OutSideSkill = outskill;
       this.Task = task;
       this.RewardPool = rewardPool;
       this.UnlockPool = unlockPoo;
       this.WinGold = winGold;
       this.LoseGold = loseGold;
       this.FirstWinGold = firstWinGold;
       this.LadderWinGold = ladderWinGold;
       this.LadderLoseGold = ladderLoseGold;
       this.BattleLimitGold = battleLimitGold;
       this.HeroLimitLevel = heroLimitLevel;
       this.EloS = elos;
       this.EloK = elok;
       this.EloReward = eReward;
       this.RankUnlock = rankUnlock;
       this.MessageList = messageList;
       this.MatchRankRange = matchRankRange;
       this.AvailableOutSkill = availableOutSkill;
       this.FirstWinMaterial = firstWinMaterial;
       this.LadderMedalId = ladderMedalId;
       this.MutextUnlockHero = mutexUnlockHero;
       this.WelcomeMail = welcomeMail;
       this.Mail = mail;
       this.DefaultMedal = defaultMedal;
       this.StrongHoldFirstTarget = strongHoldFirstTarget;
       this.StrongHoldSecondTarget = strongHoldSecondTarget;
       this.LoginRewardMail = loginRewardMail;
       this.LoginRewardLastTime = loginRewardLastTime;
       this.ActivityNotifyMail = activityNotifyMail;
       this.FacebookStar = facebookStar;
       this.FacebookLastDay = facebookLastDay;
       this.Activity = activity;
       this.Product = product;
       this.Tips = tips;
       this.GoogleAPI = api;
    }

    /// <summary>
    /// Follows three tables in turn: hero to skill id, skill to radius id, radius to coordinate
    /// list; a missing key at any step throws KeyNotFoundException.
    /// </summary>
    public List<CoordinateHolder> GetAttackAreaByHeroID(int heroID)
    {
        int skillID = Game.instance.configObject.Heros[heroID].Skill;
        int radiusID = Game.instance.configObject.Skill[skillID].Radius;
        // Returns the list stored in the AttackRadius row itself, so callers that modify it change
        // the loaded configuration.
        List<CoordinateHolder> res =  Game.instance.configObject.AttackRadius[radiusID].Coordinate;
        return res;
    }

    /// <summary>
    /// Each named-value getter scans the table's rows and returns the DefaultValue of the first row
    /// whose PropName matches exactly, case included; with no match it returns 0, which cannot be
    /// told apart from a configured 0.
    /// </summary>
    public int GetNormalMeterialID()
    {
        // Enumeration order of Dictionary values is not guaranteed, so if two rows carry the same
        // PropName either one may be returned.
        foreach(DefaultProperty value in Game.instance.configObject.DefaultMater.Values)
        {
            if(value.PropName == "NormalMater")
            {
                return value.DefaultValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// Same scan as GetNormalMeterialID, over DefaultMater with the key RareMater.
    /// </summary>
    public int GetRareMeterialID()
    {
        foreach(DefaultProperty value in Game.instance.configObject.DefaultMater.Values)
        {
            if(value.PropName == "RareMater")
            {
                return value.DefaultValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// Same scan over DefaultMater, matching LegendMater.
    /// </summary>
    public int GetLegendMeterialID()
    {
        foreach(DefaultProperty value in Game.instance.configObject.DefaultMater.Values)
        {
            if(value.PropName == "LegendMater")
            {
                return value.DefaultValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// Same scan over DefaultMater, matching EpicMater.
    /// </summary>
    public int GetEpicMeterialID()
    {
        foreach(DefaultProperty value in Game.instance.configObject.DefaultMater.Values)
        {
            if(value.PropName == "EpicMater")
            {
                return value.DefaultValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// Reads from the LadderMedalId table, whose row must also carry PropName LadderMedalId; a
    /// missing table throws NullReferenceException rather than returning 0.
    /// </summary>
    public int GetLadderMedalId()
    {
        foreach(DefaultProperty value in Game.instance.configObject.LadderMedalId.Values)
        {
            if(value.PropName == "LadderMedalId")
            {
                return value.DefaultValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// The battle getters all scan BattleConfig; each needs its own row, and a missing row yields 0
    /// instead of an error.
    /// </summary>
    public int GetFirsterEnergy()
    {
        foreach(DefaultProperty value in Game.instance.configObject.BattleConfig.Values)
        {
            if(value.PropName == "FirsterEnergy")
            {
                return value.DefaultValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// Same BattleConfig scan, matching SeconderEnergy.
    /// </summary>
    public int GetSeconderEnergy()
    {
        foreach(DefaultProperty value in Game.instance.configObject.BattleConfig.Values)
        {
            if(value.PropName == "SeconderEnergy")
            {
                return value.DefaultValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// Same BattleConfig scan, matching PreRoundAddEnergy.
    /// </summary>
    public int GetPreRoundAddEnergy()
    {
        foreach(DefaultProperty value in Game.instance.configObject.BattleConfig.Values)
        {
            if(value.PropName == "PreRoundAddEnergy")
            {
                return value.DefaultValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// Same BattleConfig scan, matching MaxEnergy.
    /// </summary>
    public int GetMaxEnergy()
    {
        foreach(DefaultProperty value in Game.instance.configObject.BattleConfig.Values)
        {
            if(value.PropName == "MaxEnergy")
            {
                return value.DefaultValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// Same BattleConfig scan, matching RoundTime; a missing row gives a round time of 0.
    /// </summary>
    public int GetRoundTime()
    {
        foreach(DefaultProperty value in Game.instance.configObject.BattleConfig.Values)
        {
            if(value.PropName == "RoundTime")
            {
                return value.DefaultValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// Same BattleConfig scan, matching PunishStartRound.
    /// </summary>
    public int GetPunishStartRound()
    {
        foreach(DefaultProperty value in Game.instance.configObject.BattleConfig.Values)
        {
            if(value.PropName == "PunishStartRound")
            {
                return value.DefaultValue;
            }
        }
        return 0;
    }


    /// <summary>
    /// Same BattleConfig scan, matching PunishHpTolerance.
    /// </summary>
    public int GetPunishHpTolerance()
    {
        foreach(DefaultProperty value in Game.instance.configObject.BattleConfig.Values)
        {
            if(value.PropName == "PunishHpTolerance")
            {
                return value.DefaultValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// Same BattleConfig scan, matching PunishStartHp.
    /// </summary>
    public int GetPunishStartHp()
    {
        foreach(DefaultProperty value in Game.instance.configObject.BattleConfig.Values)
        {
            if(value.PropName == "PunishStartHp")
            {
                return value.DefaultValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// Scans GameVersionConfig for GameCurrentVersion and falls back to 0 when the row is absent.
    /// </summary>
    public int GetGameCurrentVersion()
    {
        foreach(DefaultProperty value in Game.instance.configObject.GameVersionConfig.Values)
        {
            if(value.PropName == "GameCurrentVersion")
            {
                return value.DefaultValue;
            }
        }

        return 0;
    }


    /// <summary>
    /// Unlike most getters this one falls back to -1, so callers can tell a missing row from a
    /// configured 0.
    /// </summary>
    public int GetGameMinSupportVersion()
    {
        foreach(DefaultProperty value in Game.instance.configObject.GameVersionConfig.Values)
        {
            if(value.PropName == "GameMinSupportVersion")
            {
                return value.DefaultValue;
            }
        }

        return -1;
    }

    /// <summary>
    /// Builds a name from one random entry of each pool, with no separator between parts;
    /// UnityEngine.Random.Range with int bounds excludes the upper bound, so each index lies in 0
    /// to Count-1.
    /// </summary>
    public string random_name()
    {
        string ret = string.Empty;
        // With an empty pool Range(0, 0) returns 0 and indexing the list throws
        // ArgumentOutOfRangeException, so all three pools need at least one entry.
        int index = UnityEngine.Random.Range(0, _first_name.Count);
        ret += _first_name[index];
        index = UnityEngine.Random.Range(0, _middle_name.Count);
        ret += _middle_name[index];
        index = UnityEngine.Random.Range(0, _last_name.Count);
        ret += _last_name[index];
        return ret;
    }

    /// <summary>
    /// Returns the stored list rather than a copy, so additions by a caller persist for every later
    /// caller.
    /// </summary>
    public List<int> FreeCastHeroIDs()
    {
        return _freeCastHeroIDs;
    }

    /// <summary>
    /// Scans StrongHoldFirstTarget and returns -1 when no row matches.
    /// </summary>
    public int GetFirstHoldScore()
    {
        foreach(DefaultProperty value in Game.instance.configObject.StrongHoldFirstTarget.Values)
        {
            // The PropName compared here must match the config text exactly as written, spelling
            // included.
            if(value.PropName == "StrongHoldFirstTaget")
            {
                return value.DefaultValue;
            }
        }
        return -1;
    }

    /// <summary>
    /// Same scan as GetFirstHoldScore over StrongHoldSecondTarget, also falling back to -1.
    /// </summary>
    public int GetSecondHoldScore()
    {
        foreach(DefaultProperty value in Game.instance.configObject.StrongHoldSecondTarget.Values)
        {
            // As above, the row's PropName must equal this string character for character.
            if(value.PropName == "StrongHoldSecondTaget")
            {
                return value.DefaultValue;
            }
        }
        return -1;
    }

} 
/// <summary>
/// One cup range row; Min_Cup and Max_Cup bound the range, while Win_Add and Lose_Deduct hold the
/// per-match change. Json.NET fills the public fields directly by name.
/// </summary>
public class CupDivision:IConfigEntity<int> {
	/// <summary>
	/// ID
	/// </summary>
	public int Id;
	/// <summary>
	/// 名字
	/// </summary>
	public string Name;
	/// <summary>
	/// 最小杯数
	/// </summary>
	public int Min_Cup;
	/// <summary>
	/// 最大杯数
	/// </summary>
	public int Max_Cup;
	/// <summary>
	/// 图标
	/// </summary>
	public string Icon;
	/// <summary>
	/// 解锁ID
	/// </summary>
	public int Unlock_Id;
	/// <summary>
	/// 胜利杯数
	/// </summary>
	public int Win_Add;
	/// <summary>
	/// 失败杯数
	/// </summary>
	public int Lose_Deduct;


    /// <summary>
    /// The key is the Id field, matching the int key under which the row sits in
    /// ConfigData.CupDivision.
    /// </summary>
    public int getID()
    {
		return Id;
	}
	
	/// <summary>
	/// Builds a diagnostic string by concatenating every field; null strings concatenate as empty.
	/// </summary>
	public override string ToString() {
		return "CupDivision :{ Id:"+Id+",Name:"+Name+",Min_Cup:"+Min_Cup+",Max_Cup"+Max_Cup+",Icon:"+Icon+",Unlock_Id:"+Unlock_Id+",Win_Add:"+Win_Add+",Lose_Deduct:"+Lose_Deduct+"}";
	}

}
/// <summary>
/// Id and count pair stored in DefaultHero.DefaultValue; the Serializable attribute is not needed
/// by Json.NET, which fills public fields regardless.
/// </summary>
[System.Serializable]
public class DefaultHeroValue
{
    public int id;
    public int count;
}

/// <summary>
/// Named row whose value is a list of id and count pairs instead of a single number, so it cannot
/// be read by the int-valued scans used for DefaultProperty.
/// </summary>
public class DefaultHero:IConfigEntity<int> {
	/// <summary>
	/// ID
	/// </summary>
	public int Id;
	/// <summary>
	/// 属性名
	/// </summary>
	public string PropName;
	/// <summary>
	/// 默认值
	/// </summary>
	public List<DefaultHeroValue> DefaultValue;


    /// <summary>
    /// Keyed by Id like the other named-value rows.
    /// </summary>
    public int getID()
    {
		return Id;
	}
	
	public override string ToString() {
		return "DefaultData:{Id:"+Id+",PropName:"+PropName+",DefaultValue:"+DefaultValue+"}";
	}

}
/// <summary>
/// Same shape as DefaultProperty; ConfigData.DefaultMater deserializes its rows as DefaultProperty,
/// so this type is not what that table holds.
/// </summary>
public class DefaultMater:IConfigEntity<int> {
	/// <summary>
	/// ID
	/// </summary>
	public int Id;
	/// <summary>
	/// 属性名
	/// </summary>
	public string PropName;
	/// <summary>
	/// 默认值
	/// </summary>
	public int DefaultValue;


    /// <summary>
    /// Returns Id as the row key.
    /// </summary>
    public int getID()
    {
		return Id;
	}
	
	public override string ToString() {
		return "DefaultMater:{Id:"+Id+",PropName:"+PropName+",DefaultValue:"+DefaultValue+"}";
	}

}
/// <summary>
/// Named row holding an int array; ConfigData uses this type for several list-valued tables such as
/// AvailableHeros and WelcomeMail.
/// </summary>
public class DefaultOutSkill:IConfigEntity<int> {
	/// <summary>
	/// ID
	/// </summary>
	public int Id;
	/// <summary>
	/// 属性名
	/// </summary>
	public string PropName;
	/// <summary>
	/// 默认值
	/// </summary>
	public int[] DefaultValue;


    /// <summary>
    /// Returns Id as the row key.
    /// </summary>
    public int getID()
    {
		return Id;
	}
	
	public override string ToString() {
		return "DefaultOutSkill:{Id:"+Id+",PropName:"+PropName+",DefaultValue:"+DefaultValue+"}";
	}

}
/// <summary>
/// Named single-int row read by every PropName scan in ConfigData; PropName is the lookup key
/// there, and Id only the dictionary key.
/// </summary>
public class DefaultProperty:IConfigEntity<int> {
	/// <summary>
	/// ID
	/// </summary>
	public int Id;
	/// <summary>
	/// 属性名
	/// </summary>
	public string PropName;
	/// <summary>
	/// 默认值
	/// </summary>
	public int DefaultValue;


    /// <summary>
    /// Returns Id, the dictionary key, which the named-value getters do not use.
    /// </summary>
    public int getID()
    {
		return Id;
	}
	
	public override string ToString() {
		return "DefaultProperty:{Id:"+Id+",PropName:"+PropName+",DefaultValue:"+DefaultValue+"}";
	}

}
/// <summary>
/// Purchase row; Price and UsdPrice are float, unlike the int prices in Gold, so fractional amounts
/// survive deserialization.
/// </summary>
public class Diamond:IConfigEntity<int> {
	/// <summary>
	/// ID;
	/// </summary>
	public int Id;
	/// <summary>
	/// 名字;
	/// </summary>
	public string Name;
	/// <summary>
	/// 描述;
	/// </summary>
	public string Des;
	/// <summary>
	/// 图标;
	/// </summary>
	public string Icon;
	/// <summary>
	/// 货币类型;
	/// </summary>
	public int PriceType;
	/// <summary>
	/// 購買途徑1数值;
	/// </summary>
	public float Price;
	/// <summary>
	/// 購買途徑2数值;
	/// </summary>
	public float UsdPrice;
	/// <summary>
	/// Count;
	/// </summary>
	public int Count;


    /// <summary>
    /// Returns Id as the row key.
    /// </summary>
    public int getID()
    {
		return Id;
	}
	
	public override string ToString() {
		return "Diamond:{Id:"+Id+",Name:"+Name+",Des:"+Des+",Icon:"+Icon+",Count:"+Count+",PriceType:"+PriceType+",Price:"+Price+",UsdPrice:"+UsdPrice+"}";
	}

}
/// <summary>
/// One band of rank values from RankMin to RankMax carrying a KValue; the row lists no comments of
/// its own, and how bands are picked happens outside this type.
/// </summary>
public class EloK:IConfigEntity<int> {
	public int Id;
	public int RankMin;
	public int RankMax;
	public int KValue;


    /// <summary>
    /// Returns Id as the row key.
    /// </summary>
    public int getID()
    {
		return Id;
	}
	
	public override string ToString() {
		return "EloK:{ Id:"+Id+",RankMin:"+RankMin+",RankMax:"+RankMax+",KValue:"+KValue+"}";
	}

}
/// <summary>
/// Row with two ranges, Min to Max and PreMin to PreMax, tied to a MailId.
/// </summary>
public class EloReward:IConfigEntity<int> {
	public int Id;
	public int Min;
	public int Max;
	public int MailId;
	public int PreMin;
	public int PreMax;


    /// <summary>
    /// Returns Id as the row key.
    /// </summary>
    public int getID()
    {
		return Id;
	}
	
	public override string ToString() {
		return "EloReward:{ Id:"+Id+",Min:"+Min+",Max:"+Max+",MailId:"+MailId+",PreMin:"+PreMin+",PreMax:"+PreMax+"}";
	}

}
/// <summary>
/// Row pairing a WinStreak count with a float SValue.
/// </summary>
public class EloS:IConfigEntity<int> {
	public int Id;
	public int WinStreak;
	public float SValue;


    /// <summary>
    /// Returns Id as the row key.
    /// </summary>
    public int getID()
    {
		return Id;
	}
	
	public override string ToString() {
		return "EloS:{ Id:"+Id+",WinStreak:"+WinStreak+",SValue:"+SValue+"}";
	}

}
/// <summary>
/// Id, count and rate triple; marked Serializable like DefaultHeroValue.
/// </summary>
[System.Serializable]
public class EquipMaterial
{
    public int id;
    public int count;
    public int rate;
}

/// <summary>
/// Item row keyed by ItemId rather than Id; JSON rows therefore need an ItemId field for getID to
/// return anything but 0.
/// </summary>
public class Equipment:IConfigEntity<int> {
	/// <summary>
	/// ItemId;
	/// </summary>
	public int ItemId;
	/// <summary>
	/// 名字;
	/// </summary>
	public string Name;
	/// <summary>
	/// 类型;
	/// </summary>
	public int Type;
	/// <summary>
	/// 图标;
	/// </summary>
	public string Icon;
	/// <summary>
	/// 描述;
	/// </summary>
	public string Des;
	/// <summary>
    /// 属性tips;
	/// </summary>
	public string AttributeDes;
	/// <summary>
	/// 光环效果;
	/// </summary>
	public int HaloEffect;
	/// <summary>
	/// 装备效果;
	/// </summary>
	public int EquipEffect;


    /// <summary>
    /// Returns ItemId, so code going through IConfigEntity sees this value as the key.
    /// </summary>
    public int getID()
    {
		return ItemId;
	}
	
	public override string ToString() {
		return "Equipment :{ ItemId:"+ItemId+",Name:"+Name+",Type:"+Type+",Icon:"+Icon+",Des:"+Des+",AttributeDes:"+AttributeDes+",EquipEffect:"+EquipEffect+",HaloEffect:"+HaloEffect+"}";
	}

}
/// <summary>
/// Forge row; Cost, Time and NormalMater give the resource and time spent, while PriceType with
/// Price describe unlocking.
/// </summary>
public class Forge:IConfigEntity<int> {
	/// <summary>
	/// ID
	/// </summary>
	public int Id;
	/// <summary>
	/// 效果
	/// </summary>
	public string Effect;
	/// <summary>
	/// 钻石消耗
	/// </summary>
	public int Cost;
	/// <summary>
	/// 时间
	/// </summary>
	public int Time;
	/// <summary>
	/// 消耗的普通材料数量
	/// </summary>
	public int NormalMater;
	/// <summary>
	/// 一键冷却业务逻辑
	/// </summary>
	public int Recover;
	/// <summary>
	/// 货币类型
	/// </summary>
	public int PriceType;
	/// <summary>
	/// 解锁费用(不为0购买后才能使用)
	/// </summary>
	public int Price;


    /// <summary>
    /// Returns Id as the row key.
    /// </summary>
    public int getID()
    {
		return Id;
	}
	
	public override string ToString() {
		return "Forge :{ Id:"+Id+",Effect:"+Effect+",Cost:"+Cost+",Time:"+Time+",NormalMater:"+NormalMater+",Recover:"+Recover+",PriceType:"+PriceType+",Price:"+Price+"}";
	}

}
/// <summary>
/// Purchase row where Price of currency PriceType buys Count units; all amounts are int.
/// </summary>
public class Gold:IConfigEntity<int> {
	/// <summary>
	/// ID;
	/// </summary>
	public int Id;
	/// <summary>
	/// 名字;
	/// </summary>
	public string Name;
	/// <summary>
	/// 描述;
	/// </summary>
	public string Des;
	/// <summary>
	/// 图标;
	/// </summary>
	public string Icon;
	/// <summary>
	/// 货币类型;
	/// </summary>
	public int PriceType;
	/// <summary>
	/// 花费的货币数量;
	/// </summary>
	public int Price;
	/// <summary>
	/// 得到的的货币数量;
	/// </summary>
	public int Count;


    /// <summary>
    /// Returns Id as the row key.
    /// </summary>
    public int getID()
    {
		return Id;
	}
	
	public override string ToString() {
		return "Gold:{Id:"+Id+",Name:"+Name+",Des:"+Des+",Icon:"+Icon+",Count:"+Count+",PriceType:"+PriceType+",Price:"+Price+"}";
	}

}
/// <summary>
/// Halo row with target, radius, turn point and an effect string.
/// </summary>
public class Halo:IConfigEntity<int> {
	public int Id;
	public string HaloName;
	public int Target;
	public int Radius;
	public int TurnPoint;
	public string Effect;


    /// <summary>
    /// Returns Id as the row key.
    /// </summary>
    public int getID()
    {
		return Id;
	}
	
	public override string ToString() {
		return "Halo:{ Id:"+Id+",HaloName:"+HaloName+",Target:"+Target+",Radius:"+Radius+",TrunPoint:"+TurnPoint+",Effect:"+Effect+"}";
	}

}
/// <summary>
/// Hero row keyed by Heroid; its Skill value is the key GetAttackAreaByHeroID uses to reach the
/// Skill table and from there the attack coordinates.
/// </summary>
public class Heros:IConfigEntity<int> {
	/// <summary>
	/// HeroID
	/// </summary>
	public int Heroid;
	/// <summary>
	/// 名字
	/// </summary>
	public string Name;
	/// <summary>
	/// 种类
	/// </summary>
	public int Type;
	/// <summary>
	/// 合成界面使用的icon
	/// </summary>
	public string IconCopy;
	/// <summary>
	/// 安装界面的icon 和告诉头像的icon
	/// </summary>
	public string Icon;
	/// <summary>
	/// 技能
	/// </summary>
	public int Skill;
	/// <summary>
	/// 描述
	/// </summary>
	public string HeroDes;
	/// <summary>
	/// 进入棋盘即开启技能
	/// </summary>
	public int OwnImmediate;
	/// <summary>
	/// 光环覆盖范围
	/// </summary>
	public string RadiusIcon;
	/// <summary>
	/// 光环
	/// </summary>
	public int Halo;
	/// <summary>
	/// 货币类型
	/// </summary>
	public int PriceType;
	/// <summary>
	/// 解锁英雄价格
	/// </summary>
	public int Price;


    /// <summary>
    /// Returns Heroid, so a JSON row lacking that field reports key 0.
    /// </summary>
    public int getID()
    {
		return Heroid;
	}
	
	public override string ToString() {
		return "Heros :{ Heroid:"+Heroid+",Name:"+Name+",Type:"+Type+",IconCopy:"+IconCopy+",Icon:"+Icon+",Skill:"+Skill+",HeroDes:"+HeroDes+",OwnImmediate:"+OwnImmediate+",RadiusIcon"+RadiusIcon+",Halo:"+Halo+",PriceType:"+PriceType+",Price:"+Price+"}";
	}

}
}
