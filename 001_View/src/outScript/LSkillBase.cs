/*
 * Base logic for active skills. A subclass sets its effect names in its constructor. _prepare then
 * stores the skill and caster, copies the caster's attack area from config and preloads those
 * effects on the caster's coroutines. _cast takes the effect entries for one cast, pulls out at
 * most one counterattack entry and sorts the rest into my, mine and other lists, then calls the
 * subclass's _show_start_effect and places mines. Hits go through _on_hit_data for damage and
 * _on_hit_counter for a possible counterattack, and animations, counterattacks and mines each open
 * a check on _skill_state_check, whose ready function is _on_skill_finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LSharp;
using LSharp.skill;
using UnityEngine;
using View;

namespace outScript
{
// 主动技能逻辑
public class LSkillBase
{
    protected core.Skill _skill;
    protected Transform _transform;
    protected core.BattleUnit _caster;
    protected List<core.BattleUnit> _targets;
    protected List<core.Index> _attackArea;

    /// <summary>
    /// Entries from the current cast that have no delta_aura; rebuilt by every _cast.
    /// </summary>
    protected List<EffectData> _effectDataList;
    /// <summary>
    /// Filled by findOtherEffectList: plain hit entries go to _myDataList, mine placements to
    /// _mineDataList, and link or counter entries to _otherDataList.
    /// </summary>
    protected List<EffectData> _myDataList;
    protected List<EffectData> _mineDataList;
    protected List<EffectData> _otherDataList;
    
    /// <summary>
    /// Set by subclass constructors. _preload_effects loads each name that is non-empty, and
    /// _on_hit_auto spawns _effectedName at every hit.
    /// </summary>
    protected string _effectName;
    protected string _effectedName;
    protected string _startEffectName;

    protected bool _hasSkillAction = false;
    /// <summary>
    /// Holds at most one counterattack entry for the current cast; emptied once a target uses it.
    /// </summary>
    protected List<EffectData> _counterDatas;
    protected bool isFinished = false;

    /// <summary>
    /// Reset at the start of each _cast; the constructor gives it _on_skill_finish as its ready
    /// function.
    /// </summary>
    private util.mult_state_check _skill_state_check;
    
    public LSkillBase()
    {
        _attackArea = new List<core.Index>();
        _skill_state_check = new util.mult_state_check();
        _targets = new List<core.BattleUnit>();
        _skill_state_check.set_ready_fun(_on_skill_finish);
    }

    /// <summary>
    /// Opens a check that the caller releases later, as OnMine, mineCast and the subclasses' hit
    /// coroutines do.
    /// </summary>
    protected util.mult_state_check.CheckObj addCheck()
    {
        return _skill_state_check.create_check_obj();
    }
    
    /// <summary>
    /// Must run before _cast, because it sets the caster that every later step uses. Preloading
    /// starts here on the caster's coroutines, so it reads the effect names the subclass
    /// constructor has already set.
    /// </summary>
    protected void _prepare(core.Skill skill, core.BattleUnit caster)
    {
        _skill = skill;
        _transform = skill.transform;
        _caster = caster;
        List<config.CoordinateHolder> attackArea = Game.instance.configObject.GetAttackAreaByHeroID(caster.data.ID);
        foreach (var i in attackArea)
        {
            // Converts config coordinates into core.Index values; entries are appended to the
            // existing list.
            _attackArea.Add(new core.Index { row = i.row, col = i.col });
        }

        caster.StartCoroutine(_preload_effects());
    }

    protected int _canCastNow()
    {
        return 0;
    }

    /// <summary>
    /// Sorts _effectDataList by tags in str_data, and the first matching branch wins. Entries with
    /// addHero and no aura, or with afterCast, are dropped. An entry with mine but no link goes to
    /// the mine list. One with no link, no mine and no Counterattack goes to the my list. Any
    /// remaining entry without an aura goes to other. Example: "link,3" lands in other, "mine0" in
    /// mine and "5" in my.
    /// </summary>
    protected void findOtherEffectList()
    {
        _myDataList = new List<EffectData>();
        _otherDataList = new List<EffectData>();
        _mineDataList = new List<EffectData>();
       
        foreach (var ed in _effectDataList)
        {
            //排除来自被动技能效果的特效并添加
            //明确有addhero且没有delta aura的是 召唤刷新
            if (ed.data.str_data.Contains("addHero") && ed.data.delta_aura == null)
            {
                //召唤不显示特效
            }
            else if(ed.data.str_data.Contains("afterCast"))
            {
                //排除 忍法 排除被动
            }
            else if(!ed.data.str_data.Contains("link") && ed.data.str_data.Contains("mine") && ed.data.delta_aura == null)
            {
                //放雷
                _mineDataList.Add(ed);
            }
            else if(!ed.data.str_data.Contains("link") && !ed.data.str_data.Contains("mine") && ed.data.delta_aura == null && !ed.data.str_data.Contains("Counterattack"))
            {
                //我的有效果
                _myDataList.Add(ed);
            }
            else if (ed.data.delta_aura == null)
            {
                _otherDataList.Add(ed);
            }
            else
            {
                //切换目标 替换buff
            }
        }

        // When any entry summons with ASISTADD, the mine list is replaced by an empty one, so
        // OnMine places nothing for this cast.
        EffectData mineData = CreateMineData();
        if (mineData != null)
        {
            _mineDataList = new List<EffectData>();
        }
    }

    /// <summary>
    /// Loads the start, cast and hit effects in that order, each waiting for the one before; empty
    /// names are skipped.
    /// </summary>
    protected virtual IEnumerator _preload_effects()
    {
        if (!string.IsNullOrEmpty(_startEffectName))
        {
             yield return Game.instance.battleService.InitEffect(_startEffectName);
        }
        
        if (!string.IsNullOrEmpty(_effectName))
        {
             yield return Game.instance.battleService.InitEffect(_effectName);
        }

        if (!string.IsNullOrEmpty(_effectedName))
        {
             yield return Game.instance.battleService.InitEffect(_effectedName);
        }
    }

    /// <summary>
    /// Resets the state check first. The counterattack entry is then removed from the caller's list
    /// before filtering, so it never reaches the hit lists. findOtherEffectList must run before
    /// _show_start_effect and OnMine, because both read the lists it builds.
    /// </summary>
    protected void _cast(List<EffectData> effectDataList)
    {
        isFinished = false;
        _skill_state_check.reset();
        _find_counter_data(effectDataList);
        _effectDataList = new List<EffectData>();

        foreach (var ed in effectDataList)
        {
            // 丟棄用於輔助顯示的效果數據
            if (ed.data.delta_aura == null)
            {
                _effectDataList.Add(ed);
            }
        }

        findOtherEffectList();
        Debug.Log("base _cast _find_counter_data" + _effectDataList.Count);
        
        _show_start_effect();
        Debug.Log("base _cast  this.OnMine();" + _mineDataList.Count);
        
        OnMine();
    }

    /// <summary>
    /// Opens a check keyed on the caster and readies it from the animation's finish callback, after
    /// the optional onFinish. The check therefore stays open until the caster's animation reports
    /// its end.
    /// </summary>
    protected void _register_animation_event(util.functional onSkillAction, util.functional onCast = null,
                                             util.functional onHit = null, util.functional onFinish = null)
    {
        _skill_state_check.add_check(_caster);
        _caster.iconAnimation.Register(onSkillAction, onCast, onHit,
        delegate
        {
            if (onFinish != null)
            {
                onFinish();
            }

            _skill_state_check.ready(_caster);
        });
    }

    protected ObjectPoolOperation _spawn_effect(string effectName)
    {
        Debug.Log("#########################################################_spawn_effect create name is " + effectName);
        return Game.instance.battleService.CreateEffectAsync(effectName);
    }

    /// <summary>
    /// Waits for the pooled effect to load, places it, then removes it after playTimesec seconds;
    /// it runs as a coroutine so the caller does not wait.
    /// </summary>
    protected IEnumerator _spawn_effect_auto(string effectName, Vector3 pos, float playTimesec)
    {
        ObjectPoolOperation eff = _spawn_effect(effectName);
        yield return eff;
        
        eff.gameObject.transform.position = pos;
        yield return _dispan_effect_delay(eff.gameObject, playTimesec);
    }

    protected void _dispawn_effect(GameObject eff)
    {
        Game.instance.battleService.RemoveEffect(eff.transform);
    }

    protected IEnumerator _dispan_effect_delay(GameObject eff, float delaySecs)
    {
        yield return new WaitForSeconds(delaySecs);
        _dispawn_effect(eff);
    }

    /// <summary>
    /// Applies damage and spawns _effectedName for playSecs. The effect goes at the target's
    /// hitPoint when it has one, otherwise at its transform position. The target then gets a chance
    /// to counterattack.
    /// </summary>
    protected virtual void _on_hit_auto(core.BattleUnit hero, EffectData ed, float playSecs)
    {
        _on_hit_data(hero, ed);
        Vector3 pos = hero.transform.position;
        if (hero.hitPoint != null)
        {
            pos = hero.hitPoint.position;
        }
        _caster.StartCoroutine(_spawn_effect_auto(_effectedName, pos, playSecs));
        _on_hit_counter(hero);
    }

    protected virtual void _on_hit_auto(core.BattleUnit hero, EffectData ed, Vector3 pos, float playSecs)
    {
        _on_hit_data(hero, ed);
        _caster.StartCoroutine(_spawn_effect_auto(_effectedName, pos, playSecs));
        _on_hit_counter(hero);
    }

    /// <summary>
    /// The damage type is the last comma-separated field of str_data, or the whole string when it
    /// has no comma: "12,3" gives 3 and "4" gives 4. int.Parse throws when that field is not a
    /// number. Buff changes are passed only when buff_delta_data has entries; otherwise null is
    /// passed.
    /// </summary>
    protected void _on_hit_data(core.BattleUnit hero, EffectData ed)
    {
        Debug.Log(" protected void _on_hit_data(BattleUnit hero, EffectData ed)"+ed.data.str_data);
        //由lbattle 服务端生成的技能伤害是有类型有种类的 在geteffectstr中做了整理
        // 服务端传来的伤害种类格式为
        // 数字 数字是伤害种类
        common.DamageType damageType = common.DamageType.PuTong;
        string str_type = ed.data.str_data;
        if (ed.data.str_data.Contains(","))
        {
            string[] type = ed.data.str_data.Split(',');
            str_type = type[type.Length - 1];
        }
        damageType = (common.DamageType)int.Parse(str_type);

        if (ed.data.buff_delta_data.Count > 0)
        {
            hero.OnHurt(ed.data.skill_delta_hero, ed.data.buff_delta_data, damageType);
        }
        else
        {
            hero.OnHurt(ed.data.skill_delta_hero, null, damageType);
        }
    }

    /// <summary>
    /// Takes only the first entry tagged Counterattack and removes it from the passed list, which
    /// changes the caller's list. The tag is stripped from its str_data, so "Counterattack,3"
    /// becomes ",3", which _on_hit_data still reads as type 3.
    /// </summary>
    private void _find_counter_data(List<EffectData> effectDataList)
    {
        _counterDatas = new List<EffectData>();
        for (int i = 0; i < effectDataList.Count; i++)
        {
            if (effectDataList[i].data.str_data.Contains("Counterattack"))
            {
                _counterDatas.Add(effectDataList[i]);
                break;
            }
        }

        if (_counterDatas.Count > 0)
        {
            foreach (EffectData ed in _counterDatas)
            {
                effectDataList.Remove(ed);
                ed.data.str_data = ed.data.str_data.Replace("Counterattack", string.Empty);
            }
        }

    }
    
    /// <summary>
    /// Mines never counterattack. Otherwise, when the hit unit's skill script agrees to counter and
    /// a counter entry is held, that unit casts each entry. A check is opened for each entry and
    /// released only from that cast's completion callback. The list is then emptied, so only the
    /// first target that agrees counters during this cast.
    /// </summary>
    protected void _on_hit_counter(core.BattleUnit hero)
    {
        //是地雷不反击 因为反击执行拍摄方语句会当前执行放雷者的语句
        if (hero.mapUnit.Type == common.battle_unit.unit_type.Mine)
            return ;
        if (hero.skillScript.Counter() && _counterDatas.Count > 0)
        {
            foreach (EffectData ed in _counterDatas)
            {
                util.mult_state_check.CheckObj co = _skill_state_check.create_check_obj();
                List<EffectData> list = new List<EffectData>();
                list.Add(ed);
                hero.skillScript.Cast(list, () => {
                    Debug.Log("Counterattack finish");
                    co.Release();
                    });
            }
            _counterDatas = new List<EffectData>();
        }
    }

    protected void _on_skill_finish()
    {
        Debug.Log(" finish skill "+ _caster.myID);
        _skill.Finished();
    }

    /// <summary>
    /// Returns the first entry whose str_data contains str; when nothing matches it returns a newly
    /// constructed EffectData rather than null.
    /// </summary>
    protected EffectData findData(string str, List<EffectData> list)
    {
        EffectData data = new EffectData();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].data.str_data.Contains(str))
            {
                data = list[i];
                break;
            }
        }

        return data;
    }
    /// <summary>
    /// Like findData but collects every matching entry in list order; the result is empty on no
    /// match.
    /// </summary>
    protected List<EffectData> findDatas(string str, List<EffectData> list)
    {

        List<EffectData> datas = new List<EffectData>();

        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].data.str_data.Contains(str))
            {
                datas.Add(list[i]);
            }
        }

        return datas;
    }

    /// <summary>
    /// Subclasses override this; _cast calls it after the lists are sorted and before OnMine.
    /// </summary>
    protected virtual void _show_start_effect()
    {
        throw new NotImplementedException("_show_start_effect");
    }

    /// <summary>
    /// Registers _show_skill_effect as the action callback when the caster has an iconAnimation,
    /// then plays the skill animation in either case.
    /// </summary>
    protected virtual void _show_skill_action()
    {
        HeroActionService iconAni = _caster.iconAnimation;
        if (iconAni != null)
            iconAni.Register(_show_skill_effect, null);
        _caster.PlaySkillAnimation();
    }

    protected virtual void _show_skill_effect()
    {
    }

    protected virtual void _on_hit(core.BattleUnit hero, EffectData ed)
    {
        throw new NotImplementedException("_on_hit");
    }

    /// <summary>
    /// Hit path that takes the target from the entry's own hero: damage first, then the
    /// counterattack chance.
    /// </summary>
    protected virtual void _hurt(EffectData ed)
    {
        _on_hit_data(ed.hero, ed);
        _on_hit_counter(ed.hero);
    }

    private void _on_hit_rebound()
    {
    }

    /// <summary>
    /// Ends an effect's animation by calling _OnFinish on its AnimServiceBase; logs an error when
    /// the object has none.
    /// </summary>
    protected void OnFinishManully(GameObject obj)
    {
        AnimServiceBase animService = obj.GetComponent<AnimServiceBase>();
        if (animService != null)
        {
            animService._OnFinish();
        }
        else
        {
            Debug.LogError("no AnimBaseService found on effect Finish Manually");
        }
    }

    public virtual bool _counter()
    {
        return false;
    }

    public virtual bool _rebound()
    {
        return false;
    }

    /// <summary>
    /// Returns the first entry that has addHero and an assist change of type ASISTADD, or null when
    /// there is none.
    /// </summary>
    protected EffectData CreateMineData()
    {
        //所谓放地雷指放置的实体是地雷 我的情报中有召唤者 且是召唤地雷 然后给召唤对象以mine的的召唤类型

        foreach (var ed in _effectDataList)
        {
            if (ed.data.str_data.Contains("addHero") && ed.data.delta_assist != null
                && ed.data.delta_assist.changeType == common.battle_assist_unit.AssistChangeType.ASISTADD)
            {
                //有召唤情报
                return ed;
            }
        }

        return null;
    }

    /// <summary>
    /// Groups the mine entries. Each entry containing mine0 starts a new group keyed by the
    /// attachment found from its hero_uid, and later entries join the newest group. Entries before
    /// the first mine0 are dropped. Example: [mine0 A, x, y, mine0 B, z] gives A:[x,y] and B:[z].
    /// </summary>
    protected virtual void OnMine()
    {
        Debug.Log(" protected virtual void OnMine()"+ _mineDataList.Count);
        if (_mineDataList.Count > 0)
        {
            util.mult_state_check.CheckObj co = addCheck();
            List<util.tuple2<core.Attachment, List<EffectData>>> mineDic = new List<util.tuple2<core.Attachment, List<EffectData>>>();
            int i = 0;
            foreach (var ed in _mineDataList)
            {
                //检索是否为mine0 是的话生成召唤对象及召唤对象的数据
                if(ed.data.str_data.Contains("mine0"))
                {
                    core.Attachment attach = _caster.battle.GetAttachmentForLSharp(ed.data.hero_uid + "");
                    mineDic.Add(new util.tuple2<core.Attachment, List<EffectData>> {t1 = attach, t2 = new List<EffectData>() });
                    i++;
                }
                else
                {
                    //否则 数据归类
                    if (mineDic.Count > 0)
                    {
                        mineDic[i - 1].t2.Add(ed);
                    }
                }
            }

            // StartCoroutine runs mineCast up to its first yield at once, so its own check is
            // already open when co is released here.
            _caster.StartCoroutine(mineCast(mineDic));
            co.Release();
        }
    }


    /// <summary>
    /// Each attachment casts its group's entries. One frame later, every hero in that group gets a
    /// chance to counterattack.
    /// </summary>
    IEnumerator mineCast(List<util.tuple2<core.Attachment, List<EffectData>>> mineDic)
    {
        util.mult_state_check.CheckObj ac = addCheck();
        foreach (var i in mineDic)
        {
            core.Attachment attach = i.t1;
            attach.Cast(i.t2);
            yield return 0;
            foreach (EffectData ed in i.t2)
            {
                _on_hit_counter(ed.hero);
            }
        }
        
        ac.Release();
    }

    public void AdCast(System.Collections.Generic.List<common.adeffect> effs)
    {
        throw new NotImplementedException();
    }
}
}
