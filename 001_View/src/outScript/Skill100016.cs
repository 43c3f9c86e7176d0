/*
 * Skill 100016's view draws a chain of line effects between targets. The callback in the second
 * slot spawns the start effect at the caster's skill point and starts _Show. _Show splits
 * _myDataList into chain entries, whose str_data lacks "link", and the rest. Chain entries are hit
 * in order: a line grows from the caster to the first target, then from each target to the next,
 * and each hit lands when its segment is finished. The rest are passed to _hurt, and 0.1 s later
 * _otherDataList is applied.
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
    public class Skill100016 : ISkillCreator
    {
        public LSharp.skill.ISkill create()
        {
            return new RealObj();
        }

        public class RealObj : LSkillBase, LSharp.skill.ISkill
        {
            /// <summary>
            /// World units per second; with the distance this sets how long each segment takes to
            /// draw.
            /// </summary>
            private float lightSpeed = 30f;

            public RealObj() : base()
            {
                _startEffectName = "aoding01";
                _effectName = "aoding02";
                _effectedName = "aoding03";
            }

            public void Prepare(Skill skill, BattleUnit caster)
            {
                _prepare(skill, caster);
            }

            public void Cast(List<LSharp.skill.EffectData> data, bool isMyTurn = true)
            {
                _cast(data);
            }

            public bool Counter()
            {
                return _counter();
            }

            public int CanCastNow()
            {
                return _canCastNow();
            }

            protected override void _show_start_effect()
            {
                _register_animation_event(null, _OnActionCast, null, null);

                _caster.PlaySkillAnimation();
            }

            /// <summary>
            /// Worked example with distance 15: showTime is 15/30 = 0.5, span is 0.5/6 ≈ 0.083 s
            /// per step and width is 15/2.5 = 6.
            /// </summary>
            private IEnumerator _Light(Vector3 from, Vector3 to)
            {
                var count = 5;

                var distance = (to - from).magnitude;

                var showTime = distance/lightSpeed;

                var span = showTime/(count + 1);

                var width = distance/2.5f;

                // Yielding the nested coroutine makes the chain wait until this segment has been
                // drawn and removed.
                yield return _caster.StartCoroutine(_ShowLight(from, to, count, span, 0.01f, width));
            }

            private IEnumerator _ShowLight(Vector3 from, Vector3 to, int count, float spanSecs, float showTime,
                float width)
            {
                var ac = addCheck();
                var l = _spawn_effect(_effectName);

                yield return l;

                var _renders = l.gameObject.GetComponentsInChildren<LineRenderer>();

                var p = new List<Vector3>();

                // Builds count + 2 evenly spaced points from 'from' to 'to', both ends included.
                // For count 5 these are at i/6 for i = 0 to 6.
                for (var i = 0; i <= count + 1; i++)
                {
                    p.Add(Vector3.Lerp(from, to, i*1.0f/(count + 1)));
                }

                var total = p.Count;

                foreach (var r in _renders)
                    r.SetWidth(width, width);

                // Each step extends every LineRenderer by one point and rewrites all points up to
                // it. The line grows toward 'to' in total − 1 steps, spanSecs apart.
                for (var i = 1; i < total; i++)
                {
                    foreach (var r in _renders)
                        r.SetVertexCount(i + 1);

                    foreach (var r in _renders)
                        for (var k = 0; k <= i; k++)
                        {
                            r.SetPosition(k, p[k]);
                        }

                    yield return new WaitForSeconds(spanSecs);
                }

                // The finished line stays for showTime seconds, which is 0.01 from _Light, and is
                // then removed.
                yield return new WaitForSeconds(showTime);

                _dispawn_effect(l.gameObject);

                ac.Release();
            }

            private void _OnActionCast()
            {
                _caster.StartCoroutine(_spawn_effect_auto(_startEffectName, _caster.skillPoint.position, 0.6f));

                _caster.StartCoroutine(_Show());
            }

            private bool _isSkillHurt(EffectData data)
            {
                return !data.data.str_data.Contains("link");
            }

            private IEnumerator _Show()
            {
                var ac = addCheck();
                var skillHurt = new List<EffectData>();
                var addationalHurt = new List<EffectData>();

                foreach (var e in _myDataList)
                    if (_isSkillHurt(e)) skillHurt.Add(e);
                    else addationalHurt.Add(e);

                BattleUnit from = null;
                BattleUnit to = null;

                for (var i = 0; i < skillHurt.Count; i++)
                {
                    // from is null only on the first pass. The first segment starts at the caster,
                    // and each later one starts at the previous chain target.
                    if (from == null)
                        from = _caster;
                    else
                        from = skillHurt[i - 1].hero;

                    to = skillHurt[i].hero;

                    // A segment starting at the caster begins at its skill point. A segment
                    // starting at a target begins at that target's transform.
                    yield return
                        _Light(from == _caster ? _caster.skillPoint.position : from.transform.position,
                            to.transform.position);

                    _on_hit_auto(to, skillHurt[i], 0.6f);

                    ObjectShakeController.instance.SetShake(Camera.main.transform, 0.1f, 0.2f);
                }

                // Non-chain entries go to _hurt after the whole chain has finished, with no line
                // and no delay between them.
                foreach (var e in addationalHurt)
                    _hurt(e);

                yield return new WaitForSeconds(0.1f);

                foreach (var ed in _otherDataList)
                {
                    _on_hit_data(ed.hero, ed);
                    _on_hit_counter(ed.hero);
                }

                ac.Release();
            }
        }
    }
}
