/*
 * Skill 100015's view: after the cast callback, a coroutine waits, spawns a side-dependent cast
 * effect at the caster and treats the first entry of _myDataList as the deciding target. If that
 * entry carries unit_data, the target moves to the given row and column, and _OnMove then removes
 * the cast effect, plays the hit effect on that target and applies the second entry. Otherwise the
 * cast effect is removed at once, the first target gets a hit effect and every later entry is
 * applied without one. After 0.6 s more, the camera shakes and _otherDataList is applied.
 */
using System.Collections;
using System.Collections.Generic;
using core;
using common;
using View;
using util;
using UnityEngine;
using LSharp.skill;

namespace outScript
{
    public class Skill100015 : ISkillCreator
    {
        public LSharp.skill.ISkill create()
        {
            return new RealObj();
        }

        public class RealObj : LSkillBase, LSharp.skill.ISkill
        {
            public RealObj() : base()
            {
                _effectName = "bulongtesi_cjb_back";
                _effectedName = "bulongtesi_hit";
            }

            public void Prepare(Skill skill, BattleUnit caster)
            {
                _prepare(skill, caster);
            }

            /// <summary>
            /// This override replaces the base preload. It yields once and does not call
            /// base._preload_effects.
            /// </summary>
            protected override IEnumerator _preload_effects()
            {
                string[] effects =
                {
                    "bulongtesi_cjb_back",
                    "bulongtesi_cjb_front",
                    "bulongtesi_yw_back",
                    "bulongtesi_yw_front",
                    "bulongtesi_hit"
                };

                yield return 0;
            }

            public void Cast(List<LSharp.skill.EffectData> data, bool isMyTurn = true)
            {
                _cast(data);
            }


            //播放动作前的次要效果
            protected override void _show_start_effect()
            {
                _register_animation_event(_OnActionCast, null, null, null);

                _caster.PlaySkillAnimation();
            }


            private void _OnActionCast()
            {
                Debug.Log("***Skill100015 _OnActionCast ");
                // Runs on _caster. _myDataList supplies the targets, and _mineDataList is only
                // passed on to _OnMove.
                _caster.StartCoroutine(showEffect(_myDataList, _mineDataList, 1f));
            }

            private IEnumerator showEffect(List<LSharp.skill.EffectData> dataList, List<LSharp.skill.EffectData> dataMineList,
                float delaySecs)
            {
                var ac = addCheck();
                #region 特效播放及actor状态变化

                // Wait 0.837 s before the cast effect is spawned.
                yield return new WaitForSeconds(0.837f);

                var asyncOpt = _spawn_effect(_caster.isPlayerCtrlHero ? "bulongtesi_cjb_back" : "bulongtesi_cjb_front");

                yield return asyncOpt;

                var obj = asyncOpt.gameObject;

                obj.transform.position = _caster.transform.position;

                // Only dataList[0] decides which path is taken. An empty list just removes the
                // cast effect and goes on to _otherDataList.
                if (dataList.Count > 0)
                {
                    var ed = dataList[0];

                    // A non-null unit_data holds the destination cell as index_r and index_c. A
                    // null unit_data selects the branch without a move.
                    var unitData = ed.data.skill_delta_hero.unit_data;
                    // The current cell is read from the map unit's leftBottom index, for
                    // comparison with the destination.
                    var heroind = ed.hero.mapUnit.leftBottom;

                    if (unitData != null) //可以换位子
                    {
                        var to = new Index();
                        to.row = unitData.index_r;
                        to.col = unitData.index_c;

                        ObjectShakeController.instance.SetShake(Camera.main.transform, 0.12f, 0.6f);

                        // This overload only shows the hit effect above the caster's head. It
                        // applies no data.
                        _caster.StartCoroutine(showEffect(_caster.headPoint.position, 0.5f));
                        // If the target already stands on the destination cell or is dead, the
                        // move is skipped and the follow-up runs right away.
                        if ((to.col == heroind.index.col && to.row == heroind.index.row) || !ed.hero.alive)
                        {
                            _OnMove(dataList, dataMineList, ed, obj);
                        }
                        else if (ed.hero.alive) //可以显示你对方位置变化
                        {
                            // _OnMove is deferred to the move's completion callback. This
                            // coroutine does not yield on the move and goes straight on to the 0.6
                            // s wait.
                            ed.hero.moveUnit.MoveToFlatWraper(to, () => { _OnMove(dataList, dataMineList, ed, obj); });
                        }
                    }
                    else
                    {
                        _dispawn_effect(obj);

                        // Entry 0 gets a hit effect, placed at the transform for a Tower and at
                        // the head point otherwise, and its data is applied inside showMoveEffect.
                        // Entries 1 and up are applied at once without an effect.
                        for (var i = 0; i < dataList.Count; i++)
                        {
                            var data = dataList[i];

                            if (i < 1)
                            {
                                if (data.hero.mapUnit.Type == battle_unit.unit_type.Tower)
                                {
                                    _caster.StartCoroutine(showMoveEffect(data, data.hero.transform.position, 0.5f));
                                }
                                else
                                {
                                    _caster.StartCoroutine(showMoveEffect(data, data.hero.headPoint.position, 0.5f));
                                }
                            }
                            else
                            {
                                _on_hit_noEffect(data.hero, data);
                            }
                        }
                    }
                }
                else
                {
                    _dispawn_effect(obj);
                }

                #endregion

                yield return new WaitForSeconds(0.6f);

                ObjectShakeController.instance.SetShake(Camera.main.transform, 0.12f, 0.6f);

                for (var i = 0; i < _otherDataList.Count; i++)
                {
                    var data = _otherDataList[i];

                    _on_hit_noEffect(data.hero, data);
                }

                // Released after _otherDataList, whether or not the deferred _OnMove has run yet.
                ac.Release();
            }

            /// <summary>
            /// In the move path, only entries 0 and 1 of dataList are applied: entry 0 through
            /// showMoveEffect and entry 1 directly. The method ends by calling TryShowOptable on
            /// the caster's team.
            /// </summary>
            private void _OnMove(List<LSharp.skill.EffectData> dataList, List<LSharp.skill.EffectData> dataMineList,
                EffectData ed, GameObject obj)
            {
                // In the swap path, the cast effect is removed when the move finishes, or
                // immediately when there was no move.
                _dispawn_effect(obj);

                _caster.StartCoroutine(showMoveEffect(ed, ed.hero.headPoint.position, 0.5f));

                if (dataList.Count > 1)
                {
                    _on_hit_noEffect(dataList[1].hero, dataList[1]);
                }

                _caster.team.TryShowOptable();
            }

            /// <summary>
            /// Applies data and then runs the counter for one target, without spawning any effect
            /// here.
            /// </summary>
            protected void _on_hit_noEffect(BattleUnit hero, LSharp.skill.EffectData ed)
            {
                _on_hit_data(hero, ed);
                _on_hit_counter(hero);
            }

            /// <summary>
            /// Spawns _effectedName at pos, applies ed once the effect has loaded and placed, then
            /// removes the effect after a fixed 0.5 s delay.
            /// </summary>
            protected IEnumerator showMoveEffect(LSharp.skill.EffectData ed, Vector3 pos, float playSecs)
            {
                var effObj = _spawn_effect(_effectedName);

                yield return effObj;

                effObj.gameObject.transform.position = pos;

                _on_hit_noEffect(ed.hero, ed);

                yield return _dispan_effect_delay(effObj.gameObject, 0.5f);
            }

            /// <summary>
            /// Same spawn, place and 0.5 s removal as showMoveEffect, but no data is applied.
            /// </summary>
            protected IEnumerator showEffect(Vector3 pos, float playSecs)
            {
                var effObj = _spawn_effect(_effectedName);

                yield return effObj;

                effObj.gameObject.transform.position = pos;

                yield return _dispan_effect_delay(effObj.gameObject, 0.5f);
            }



            /** 拿到某个字段不包含str的效果数据组 */
            private List<LSharp.skill.EffectData> findNotContainStrDatas(string str,
                List<LSharp.skill.EffectData> list)
            {
                // Builds a new list of the entries whose str_data does not contain str, keeping
                // their order. An empty input gives an empty list.
                var retList = new List<LSharp.skill.EffectData>();
                for (var i = 0; i < list.Count; i++)
                {
                    if (!list[i].data.str_data.Contains(str))
                    {
                        retList.Add(list[i]);
                    }
                }

                return retList;
            }


            public bool Counter()
            {
                return _counter();
            }

            public int CanCastNow()
            {
                return _canCastNow();
            }
        }
    }
}
