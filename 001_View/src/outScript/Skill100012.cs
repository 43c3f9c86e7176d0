/*
 * Builds a skill object that, on an animation callback, sends one pooled bullet per primary target
 * in turn: each spirals out from the caster's skill point, homes in on its target and plays the
 * hit effect there. create returns a fresh RealObj, and _show_start_effect registers _show_skill
 * in the second callback slot, which starts _showHitEffect. That coroutine awaits _show for each
 * entry of _myDataList, which drives _show_Round and GenerateArchimedeanSpirals through the shared
 * effectStart field; after that it applies the other list's data with no effects and shakes the
 * camera.
 */
using common;
using core;
using LSharp.skill;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using util;
using View;

namespace outScript
{
    public class Skill100012 : ISkillCreator
    {
        public ISkill create()
        {
            return new RealObj();
        }

        public class RealObj : LSkillBase, ISkill
        {
            /// <summary>
            /// Reused by every bullet; _showHitEffect awaits each _show before starting the next,
            /// so only one bullet holds it at a time.
            /// </summary>
            private GameObject effectStart;
            private float _speed = 7.5f;

            public RealObj() : base()
            {
                _effectName = "panduola_bullet";
                _effectedName = "panduola_hit";
                _startEffectName = string.Empty;
            }

            public void Prepare(Skill skill, BattleUnit caster)
            {
                _prepare(skill, caster);
            }

            public void Cast(List<EffectData> data, bool isMyTurn = true)
            {
                _cast(data);
            }

            protected override void _show_start_effect()
            {
                Debug.Log("Skill100012 _show_start_effect enter");
                _register_animation_event(null, _show_skill, null, null);
                base._caster.PlaySkillAnimation();
            }

            protected void _show_skill()
            {
                base._caster.StartCoroutine(_showHitEffect());
            }

            IEnumerator _showHitEffect()
            {
                mult_state_check.CheckObj ac = this.addCheck();

                // Sequential: with three targets, three 0.8 second spirals and their flights play
                // one after another.
                foreach (var ed in _myDataList)
                {
                    yield return _show(ed);
                }

                foreach (var edj in _otherDataList)
                {
                    // Secondary targets get their data applied with no bullet or hit effect.
                    _on_hit_data(edj.hero, edj);
                }

                yield return new WaitForSeconds(0.1f);

                ObjectShakeController.instance.SetShake(Camera.main.transform, 0.12f, 0.32f);
                ac.Release();
            }

            public bool Counter()
            {
                return _counter();
            }

            public int CanCastNow()
            {
                return _canCastNow();
            }

            IEnumerator _show(EffectData ed)
            {
                ObjectPoolOperation asyncOpt = _spawn_effect(_effectName);
                yield return asyncOpt;
                effectStart = asyncOpt.gameObject;
                BattleUnit target = ed.hero;

                Vector3 dirV3 = target.transform.position - _caster.skillPoint.position;
                dirV3.Normalize();
                // Angle counter-clockwise from up, 0 to 360: the cross product's z equals minus
                // the direction's x, so direction (1, 0) turns 90 into 270.
                float angle = Vector3.Angle(Vector3.up, dirV3);
                Vector3 tm = Vector3.Cross(Vector3.up, dirV3);
                if(tm.z < 0)
                {
                    angle = 360 - angle;
                }

                yield return _show_Round(0.8f, angle);

                // Not normalized, so the speed is 7.5 times the distance at the end of the spiral,
                // e.g. 30 units per second from 4 units away; the aim does not follow a moving
                // target.
                Vector3 dir = target.transform.position - effectStart.transform.position;
                Vector3 box_size = target.GetComponent<BoxCollider>().size;
                // Compared with the squared distance: collider size (1, 2) gives 2; the loop also
                // ends once the dot product shows the bullet has passed the target.
                float sqr_box_size = box_size.x * box_size.y;
                float last_time = Time.time;
                Vector3 dirObjToTarget = target.transform.position - effectStart.transform.position;
                float dot = Vector3.Dot(dirObjToTarget, dir);
                float dis = (target.transform.position - effectStart.transform.position).sqrMagnitude;
                while (dot > 0 && dis > sqr_box_size)
                {
                    last_time = Time.time;
                    effectStart.transform.Translate(_speed * Time.deltaTime * dir, Space.World);
                    dirObjToTarget = target.transform.position - effectStart.transform.position;
                    dot = Vector3.Dot(dirObjToTarget, dir);
                    dis = (target.transform.position - effectStart.transform.position).sqrMagnitude;
                    yield return 0;
                }
                yield return 0;
                _dispawn_effect(effectStart);
                _on_hit_auto(target, ed, 0.6f);
            }

            IEnumerator _show_Round(float playSec, float angle)
            {
                int pointCount = 8;
                float perCountPeriod = playSec / pointCount;

                // Spans one turn plus angle's share of a turn, e.g. 270 degrees gives 1.75
                // circles, over 8 segments of 0.1 seconds.
                float circles = 1 + angle / 360.0f;

                Vector3[] list = GenerateArchimedeanSpirals(pointCount, _caster.skillPoint.position, circles, 0.1f, 0.3f);
                effectStart.SetActive(false);
                effectStart.transform.position = _caster.skillPoint.position;
                effectStart.SetActive(true);

                for (int i = 0; i < list.Length; i++)
                {
                    float begTime = Time.time;
                    float endTime = Time.time + perCountPeriod;

                    Vector3 curPosition = effectStart.transform.position;
                    Vector3 endPosition = list[i];

                    while (endTime >= Time.time)
                    {
                        // Offsets are slerped around the skill point, the same centre the spiral
                        // is built on, so each segment sweeps an arc instead of a chord.
                        Vector3 center = _caster.skillPoint.position;
                        Vector3 relPos = Vector3.Slerp(curPosition - center, endPosition - center, (Time.time - begTime) / perCountPeriod);
                        relPos += center;
                        effectStart.transform.position = relPos;
                        yield return 0;
                    }
                }
            }

            public Vector3[] GenerateArchimedeanSpirals(int points, Vector3 centre, float circles, float a, float b)
            {
                Vector3[] result = new Vector3[points];
                float r;

                // The first point is one step in; with 8 points and 1.75 circles the step is about
                // 1.37 rad, and the radius 0.1 + 0.3·angle ends near 3.40. Every point has z of 0.
                float angle = (Mathf.PI * 2) / points * circles;

                for (int i = 0; i < points; i++)
                {
                    r = a + b * angle;
                    result[i] = new Vector3(r * Mathf.Cos(angle) + centre.x, r * Mathf.Sin(angle) + centre.y);

                    angle += (Mathf.PI * 2) / points * circles;
                }

                return result;
            }

            override protected void _on_hit_auto(BattleUnit hero, EffectData ed, float playSecs)
            {
                //播放特效的同时就掉血
                _on_hit_data(hero, ed);

                // The hit effect plays at the hero's current position for playSecs, and
                // _on_hit_counter runs last.
                Vector3 endPoint = hero.transform.position;
                if (hero.transform != null)
                {
                    endPoint = hero.transform.position;
                }
                _caster.StartCoroutine(_spawn_effect_auto(_effectedName, endPoint, playSecs));

                _on_hit_counter(hero);
            }

            void ISkill.AdCast(List<adeffect> effs)
            {
                this.AdCast(effs);
            }
        }
    }
}
