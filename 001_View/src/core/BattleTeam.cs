/*
 * Represents one side of a battle: its server team data, its heroes and attachments keyed by UID,
 * up to two outside skills, revive slots and an optional tower. Awake binds a BuffManager from the
 * same GameObject, and Init must then supply the team data and the BattleCtrl, because camp, turn
 * checks and most getters read them. Round begin and end go to the heroes, then skill slot 1, slot
 * 2 and the revive slots, in that order. Step changes can re-enable the player's move controls and
 * raise onStepChange. EnterBattle is a coroutine that staggers the heroes' entrance animations.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using util;
using common;

namespace core
{
    /// <summary>
    /// 战场上一个队伍对象
    /// 功能：表示一个队伍，包括所有战斗时候需要的属性
    /// 
    /// </summary>
    public class BattleTeam : MonoBehaviour
    {
        /// <summary>
        /// Team-level buff manager, initialised in Awake with a BuffHolder wrapping this team.
        /// BattleOpt sends team-sourced buff effects here.
        /// </summary>
        private BuffManager _bufMgr;
        /// <summary>
        /// Heroes on the field, keyed by hero UID. AddMember adds entries and RemoveMember deletes
        /// them.
        /// </summary>
        private Dictionary<long, BattleHero> _heros = new Dictionary<long, BattleHero>();
        /// <summary>
        /// Keyed by attachment UID. Adding an existing UID replaces the entry without calling
        /// Remove on the old attachment.
        /// </summary>
        private Dictionary<long, Attachment> _attachments = new Dictionary<long, Attachment>();
        /// <summary>
        /// Revive slots built by InitializeRevivHero, in the order of the revive container's
        /// children.
        /// </summary>
        private List<ReviveHero> _revive = new List<ReviveHero>();
        private battle_team _teamData;
        private BattleOutSideSkill _skill_1;
        private BattleOutSideSkill _skill_2;
        private Tower _tower;

        private BattleCtrl _battle;


        /// <summary>
        /// Remaining move steps. SetCurrentSteps re-enables hero controls only when this rises from
        /// 0.
        /// </summary>
        private int _moveSteps;
        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check. The arguments are
        /// the current steps and whether the change is a reset.
        /// </summary>
        public event functional<int/*currentsteps*/, bool/*is reset*/> onStepChange = (int a,bool b) =>
        {
        };

        public BattleCtrl battle
        {
            get
            {
                return _battle;
            }
        }

        public Camp camp { get { return _teamData.camp; } }

        public bool isPlayerTeam
        {
            get
            {
                // Compares against the controller's camp, so it needs Init to have set _battle and
                // _teamData.
                return camp == _battle.myCamp;
            }
        }

        public bool isMyTurn
        {
            get
            {
                return camp == _battle.curCamp;
            }
        }

        public long playerUID { get { return _teamData.player.uid; } }
        public common.player_info playerData { get { return _teamData.player; } }
        public int skillID_1 { get { return _teamData.skill_1; } }
        public int skillID_2 { get { return _teamData.skill_2; } }
        public common.battle_team data { get { return _teamData; } }
        public Dictionary<long, BattleHero> heros { get { return _heros; } }
        public List<BattleHero> members
        {
            get
            {
                // Returns a new list on each call, so callers can iterate it while members are
                // added or removed, for example through RemoveMember during a round.
                return new List<BattleHero>(_heros.Values);
            }
        }

        /// <summary>
        /// 是否有额外的能量
        /// </summary>
        public bool hasAddtionalEnergy { get { return _teamData.addtional_energy> 0; } }

        /// <summary>
        /// 队伍的buff管理器
        /// </summary>
        public BuffManager buffMgr { get { return _bufMgr; } }

        /// <summary>
        /// 关联的塔
        /// </summary>
        public Tower tower
        {
            get
            {
                return _tower;
            }

            set
            {
                _tower = value;
            }
        }

        void Awake()
        {
            _bufMgr = this.GetComponent<BuffManager>();
            // Needs a BuffManager on the same GameObject. GetComponent returning null would make
            // the Init call throw.
            _bufMgr.Init(new BuffHolder(this));
        }

        public void Init(battle_team teamData, BattleCtrl bat)
        {
            _battle = bat;
            _teamData = teamData;
        }

        public void AddAttachment(Attachment attachment)
        {
            Debug.Log("AddAttachment attatchment_id" + attachment.UID);
           _attachments[attachment.UID] = attachment;
        }

        public void RemoveAttachment(long attatchment_id)
        {
            if (_attachments.ContainsKey(attatchment_id))
            {
               
              Attachment attachment=  _attachments[attatchment_id];
                attachment.Remove();
                _attachments.Remove(attatchment_id);
            }
        }

        public void AddMember(BattleHero hero)
        {
            // Uses Dictionary.Add, so a second hero with the same data.UID throws
            // ArgumentException.
            _heros.Add(hero.data.UID, hero);
        }

        public ReviveHero GetReviveHero(long uid)
        {
            // Linear search over the revive slots. It returns null when no slot has this uid.
            return _revive.Find(i => i.uid == uid);
        }

        public void RemoveMember(long heroUID)
        {
            // The hero leaves the roster first. Then, only for the local player's team in a battle
            // that allows revives, the slot with the same UID is marked dead, which expects such a
            // slot to exist.
            _heros.Remove(heroUID);

            if (_battle.canReviveHero)
            {
                if (isPlayerTeam)
                {
                    ReviveHero rHero = _revive.Find(i => i.uid == heroUID);
                    rHero.HeroDie();
                }
            }
        }

        /// <summary>
        /// Every receiver gets the same myTurn flag and effect list. Heroes are iterated through
        /// the members copy.
        /// </summary>
        public void BegingRound(bool myTurn, List<common.opt_effected> data)
        {
            foreach (var h in members)
            {
                h.BeginRound(myTurn, data);
            }

            if (_skill_1 != null)
            {
                _skill_1.BeginRound(myTurn, data);
            }

            if (_skill_2 != null)
            {
                _skill_2.BeginRound(myTurn, data);
            }

            for (int i = 0; i < _revive.Count; i++)
            {
                ReviveHero h = _revive[i];
                h.BegingRound();
            }
        }

        public void EndRound(bool myTurn, List<common.opt_effected> data)
        {
            // Attachments flagged ASISTREMOVE are removed before heroes see EndRound. A null list
            // skips this step but is still passed on to heroes and skills.
            if(data!=null)
            foreach (var ed in data)
            {

                    if (ed.delta_assist != null && ed.delta_assist.changeType == battle_assist_unit.AssistChangeType.ASISTREMOVE)
                    {
                        RemoveAttachment(ed.delta_assist.unit_data.uid);
                    }
               
            }

            foreach (var h in members)
            {
                h.EndRound(myTurn, data);
            }

            if (_skill_1 != null)
            {
                _skill_1.EndRound(myTurn, data);
            }

            if (_skill_2 != null)
            {
                _skill_2.EndRound(myTurn, data);
            }

            for (int i = 0; i < _revive.Count; i++)
            {
                ReviveHero h = _revive[i];
                h.EndRound();
            }
        }

        public void OnOptEnabled(bool enabled)
        {
            // A replay gives no hero a MoveOperate (BattleHero.isPlayerCtrlHero).
            if (isPlayerTeam && !_battle.replayModel)
            {
                // Toggles the move controls of every hero in the player's own team together.
                foreach(var h in _heros)
                {
                    if (enabled)
                    {
                        h.Value.moveOpt.OnCtrlEnable();
                    }
                    else
                    {
                        h.Value.moveOpt.OnCtrlDisable();
                    }
                }
            }
        }

        public int currentSteps { get { return _moveSteps; } }
        public void SetCurrentSteps(int s,bool isReset=false )
        {
            // For example, going from 0 to 3 steps calls OnOptEnabled(true) before the event.
            // Going from 3 to 2, or from 3 to 0, only stores the value and raises the event, so
            // controls are not disabled here.
            if (_moveSteps == 0 && s>0)
            {
                _moveSteps = s;
                OnOptEnabled(true);
            }
            else
            {
                _moveSteps = s;
            }
            onStepChange(_moveSteps,isReset);
        }

        /// <summary>
        /// 英雄入场动画，先把所有英雄随机排序，
        /// 然后按照一定的时间间隔逐次播放每个英雄的入场动画
        /// 所有入场动画播放完成后调用finished
        /// </summary>
        /// <returns></returns>
        public IEnumerator EnterBattle(functional finished)
        {
            // Shuffles a copy of the heroes, so the entrance order differs between battles and
            // _heros itself is not reordered.
            var sortedHero = new List<BattleHero>(_heros.Values);
            sortedHero = CommonDefines.RandomSortList<BattleHero>(sortedHero);
            // Counts animations not yet finished. Each animation's callback decrements it, and the
            // wait loop below holds the coroutine until it reaches 0.
            int counter = sortedHero.Count;
            foreach (var h in sortedHero)
            {
                // Each hero is placed at its map unit's center before its animation starts.
                h.transform.position = h.mapUnit.center;
                h.PlayEnterBattleAnimation(delegate()
                    {
                        counter--;
                    });

                // Waits one frame after starting the animation before activating the hero, then
                // waits heroEnterBattleDeltaTime before the next hero. For example, 3 heroes at
                // 0.5 s give about 1.5 s of staggered starts.
                yield return 0;
                h.gameObject.SetActive(true);
                yield return new WaitForSeconds(_battle.heroEnterBattleDeltaTime);
            }

            // If some animation callback never runs, the counter stays above 0 and finished is
            // never reached.
            while (counter != 0)
            {
                yield return 0;
            }
            // finished is invoked without a null check.
            finished();
            yield return 0;
        }

        /// <summary>
        /// Also returns true for a team with no heroes left in _heros.
        /// </summary>
        public bool AllMemberDie()
        {
            foreach (var kvp in _heros)
            {
                if (kvp.Value.alive)
                {
                    return false;
                }
            }

            return true;
        }

        public void TryShowOptable()
        {
            if (isPlayerTeam)
            {
                foreach (var kvp in _heros)
                {
                    kvp.Value.TryShowOptable();
                }
            }
        }

        public BattleOutSideSkill outSideSkill_1
        {
            get
            {
                return _skill_1;
            }

            set
            {
                // When the team data has no skill in slot 1 (ID 0), the assigned value is ignored
                // and the field keeps its old value. Otherwise the skill is stored and initialised
                // with this team.
                if (skillID_1 != 0)
                {
                    _skill_1 = value;
                    _skill_1.InitData(null, _battle, this);
                }
            }
        }

        public BattleOutSideSkill outSideSkill_2
        {
            get
            {
                return _skill_2;
            }

            set
            {
                // Same rule as slot 1, using skill_2 from the team data.
                if (skillID_2 != 0)
                {
                    _skill_2 = value;
                    _skill_2.InitData(null, _battle, this);
                }
            }
        }

        /// <summary>
        /// Empty slots are skipped; a skill ID matching neither slot returns null.
        /// </summary>
        public BattleOutSideSkill GetOutsideSkill(int skillId)
        {
            // Slot 1 is checked first, so if both slots hold the same ID, slot 1 is returned.
            if (_skill_1 != null && skillId == _skill_1._skillID)
            {
                return _skill_1;
            }
            else if (_skill_2 != null && skillId == _skill_2._skillID)
            {
                return _skill_2;
            }
            return null;
        }

        public void UseAdditionalEnergy()
        {
            // Extra energy can be used only once: any positive amount is set to 0.
            if (hasAddtionalEnergy)
            {
                _teamData.addtional_energy = 0;
            }
        }
        
        public void InitializeRevivHero(Transform reviveHeros)
        {
            if (_battle.canReviveHero)
            {
                // Uses the active team index from the game's player data. Child i of reviveHeros
                // is paired with select_heros[i], so the children must follow the selected hero
                // order.
                int team_index = SingletonObject<Game>.instance.dataObject.data.active_team;
                for (int i = 0; i < reviveHeros.transform.childCount; i++)
                {
                    var reviveHero = reviveHeros.transform.GetChild(i).GetComponent<ReviveHero>();
                    if (reviveHero != null)
                    {
                        long heroUID = this.playerData.select_teams[team_index].select_heros[i];
                        BattleHero hero = this.battle.GetBattleHero(heroUID);
                        // A hero still on the field gives a live slot. Otherwise the hero is
                        // looked up in the player data and its slot is initialised and at once
                        // marked dead. If the hero is in neither, the miss is logged and the slot
                        // is left out.
                        if (hero != null)
                        {
                            reviveHero.Initialize(hero.data.UID, hero.data.ID, this);
                            _revive.Add(reviveHero);
                        }
                        else
                        {
                            common.hero heroData = SingletonObject<Game>.instance.dataObject.data.heros.Find(h => h.UID == heroUID);
                            if (heroData != null)
                            {
                                reviveHero.Initialize(heroData.UID, heroData.ID, this);
                                reviveHero.HeroDie();
                                _revive.Add(reviveHero);
                            }
                            else 
                            {
                                Debug.LogError("can not found hero " + heroUID + " in player data.");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a multi-line debug dump of the team data, its members and its attachments.
        /// </summary>
        public override string ToString()
        {
            string repr = "\n\t [////////////team data///////////////]";
            repr += "\n player data ";
            repr += "\n name = " + playerData.nick_name;
            repr += "\n UID = " + playerData.uid;
            repr += "\n my camp " + camp;
            repr += "\n is my turn " + isMyTurn;
            repr += "\n is player ctrl team " + isPlayerTeam;
            repr += "\n skill 1 " + skillID_1;
            repr += "\n skill 2 " + skillID_2;
            repr += "\n has opt now " + hasOpting;
            repr += "\n \t\t members: ";

            foreach (var hero in heros)
            {
                repr += "\n \t";
                repr += hero;
            }

            repr += "\n \t\t Attachment: ";

            foreach (var attach in _attachments)
            {
                repr += "\n \t";
                repr += attach;
            }
            repr += "\n\t [////////////end team data///////////////]";
            return repr;
        }

        public bool hasOpting
        {
            // True while any hero is in the Moving or Casting state, and false for an empty team.
            get
            {
                foreach (var m in _heros)
                {
                    if (m.Value.state == BattleHero.HeroState.Moving || m.Value.state == BattleHero.HeroState.Casting)
                    {
                        return true;
                    }
                }

                return false;
            }
        }
    }
}
