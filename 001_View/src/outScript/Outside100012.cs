/*
 * Skill that sets the HP of two units in turn with visual effects. RealObj forwards its ISkill
 * calls to LSkillOutsideBase. When its action fires, it treats entry 0 as the source and entry 1
 * as the target. A coroutine on the source unit draws a circle effect aimed at the target, bursts
 * at the target and sets its HP, then bursts at the source and sets its HP. It then clears all
 * three effects and readies the check opened on the entry list.
 */
using System.Collections;
using System.Collections.Generic;
using LSharp.skill;
using UnityEngine;

namespace outScript
{
    /// <summary>
    /// 流気奪血
    /// </summary>
    public class Outside100012 : ISkillCreator
    {
        public LSharp.skill.ISkill create()
        {
            return new RealObj();
        }
        public class RealObj : LSkillOutsideBase, LSharp.skill.ISkill
        {
            public RealObj()
            {
                _effectName = string.Empty;
            }
            public void Prepare(core.Skill skill, core.BattleUnit caster)
            {
                this._prepare(skill, caster);
            }

            public void Cast(List<EffectData> data, bool isMyTurn = true)
            {
                _cast(data, isMyTurn);
            }
            public bool Counter()
            {
                return _counter();
            }
            public int CanCastNow()
            {
                return _canCastNow();
            }

            protected override void _show_skill_effect()
            {
                base._show_skill_effect();
                if (_effectDataList.Count > 0)
                {
                    // The check is keyed on the whole entry list and readied at the end of
                    // _ShowEffect, so it stays open for the full sequence.
                    _skill_state_check.add_check(_effectDataList);
                    var from = _effectDataList[0];
                    var to = _effectDataList[1];
                    from.hero.StartCoroutine(_ShowEffect(from, to));
                }
            }

            IEnumerator _ShowEffect(EffectData from, EffectData to)
            {
                View.ObjectPoolOperation eff = _spawn_effect("hx_circle", false);
                yield return eff;

                // 放到自身位置
                eff.gameObject.transform.position = from.hero.transform.position;
                Game.instance.audioObject.PlaySkill("huanxue");
                // 依照目标方向旋转特效
                var dir = to.hero.transform.position - from.hero.transform.position;
                // FromToRotation turns the effect's local +x axis toward the target, so the circle
                // points along dir.
                eff.gameObject.transform.localRotation = Quaternion.FromToRotation(Vector3.right, dir.normalized);
                yield return new WaitForSeconds(.5f);

                // 停顿一瞬等待被加血
                View.ObjectPoolOperation burstTo= _spawn_effect("hx_shine", false);
                yield return burstTo;
                
                // 目标爆炸
                burstTo.gameObject.transform.position = to.hero.transform.position;
                // HP is taken from the entry's post-skill property when the burst appears; the
                // source is updated 0.6 seconds later.
                to.hero.SetCurHp(to.data.skill_delta_hero.current_property.hp);
                yield return new WaitForSeconds(.6f);
                
                View.ObjectPoolOperation burstFrom= _spawn_effect("hx_shine", false);
                yield return burstFrom;
                
                burstFrom.gameObject.transform.position = from.hero.transform.position;
                
                from.hero.SetCurHp(from.data.skill_delta_hero.current_property.hp);
                yield return new WaitForSeconds(.4f);
                
                // The three pooled effects are returned after 1.5 seconds of waits in total, plus
                // loading time.
                _dispawn_effect(eff.gameObject);
                _dispawn_effect(burstTo.gameObject);
                _dispawn_effect(burstFrom.gameObject);
                _skill_state_check.ready(_effectDataList);
            }
        }
    }
}
