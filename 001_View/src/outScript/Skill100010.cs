/*
 * Builds a skill object whose cast plays a start effect that depends on the caster's side, then
 * sends one pooled bullet along a spiral out from the caster and homes it into the first target
 * before applying the hits in both data lists. create returns a fresh RealObj, and Prepare, Cast
 * and Counter pass straight to the base class. _show_start_effect registers two animation
 * callbacks and plays the caster's animation; the second callback starts _show, which drives
 * _show_Round and GenerateArchimedeanSpirals through the shared effectStart field. CanCastNow
 * scans the caster's attack area on its own.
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
    public class Skill100010 : ISkillCreator
    {
        public ISkill create()
        {
            return new RealObj();
        }

        public class RealObj : LSkillBase, ISkill
        {
            /// <summary>
            /// Assigned in _show only after the pooled spawn completes, then moved by _show_Round
            /// and the homing loop, so _show_Round must not run before that assignment.
            /// </summary>
            private GameObject effectStart;
            /// <summary>
            /// In _show_arrow it scales a unit direction, so it is a fixed speed there; in _show
            /// the direction is not normalized, so the step also grows with the bullet's starting
            /// distance.
            /// </summary>
            private float _speed = 12f;

            public RealObj() : base()
            {
                _effectName = "aboluo_bullet";
                _effectedName = "aboluo_hit";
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

            public bool Counter()
            {
                return _counter();
            }

            /// <summary>
            /// Resolves each attack-area offset from the caster's left-bottom grid and camp, and
            /// returns 1 at the first grid holding a living hero of the caster's own camp. Enemies
            /// and non-hero units never trigger it, and 2 comes back when nothing matches,
            /// including when the area has no coordinates.
            /// </summary>
            public int CanCastNow()
            {
                foreach (var cdh in _caster.attackArea.Coordinate)
                {
                    var g = _caster.map.GetGridByDelta(_caster.mapUnit.leftBottom.index, cdh.Convert(), _caster.camp);
                    if (g != null && !g.empty)
                    {
                        foreach (var u in g.units)
                        {
                            if (u.Type == common.battle_unit.unit_type.Hero && u.camp == _caster.camp && u.hero.alive)
                            {
                                return 1;
                            }
                        }
                    }
                }
                return 2;
            }

            protected override void _show_start_effect()
            {
                Debug.Log("Skill100011 _show_start_effect enter");
                // _OnStartEfect fills the first callback slot and _OnActionCast the second; the
                // other two slots stay empty.
                _register_animation_event(_OnStartEfect, _OnActionCast, null, null);
                base._caster.PlaySkillAnimation();
            }

            void _OnStartEfect()
            {
                Debug.Log("Skill100011 _OnStartEfect enter");
                // Nothing spawns when the cast has no effect data; the chosen name is stored in
                // the field before the 0.7 second spawn coroutine starts.
                if (_effectDataList.Count > 0)
                {
                    if (_caster.isPlayerCtrlHero)
                    {
                        _startEffectName = "aboluo_back";
                    }
                    else
                    {
                        _startEffectName = "aboluo_front";
                    }
                    _caster.StartCoroutine(_spawn_effect_auto(_startEffectName, _caster.transform.position, 0.7f));
                }
            }

            void _OnActionCast()
            {
                Debug.Log("Skill100011 _OnActionCast enter");
                // Only the first primary entry gets a travelling bullet; _show applies the hits
                // for the rest of _myDataList and for _otherDataList once it lands.
                if (_myDataList.Count > 0)
                {
                    EffectData firstTarget = _myDataList[0];
                    _caster.StartCoroutine(_show(firstTarget));
                }
            }

            IEnumerator _show_arrow()
            {
                mult_state_check.CheckObj ac = this.addCheck();

                ObjectPoolOperation asyncOpt = _spawn_effect(_effectName);
                yield return asyncOpt;
                GameObject arrow = asyncOpt.gameObject;
                arrow.SetActive(false);
                arrow.transform.position = this._caster.skillPoint.position;
                arrow.SetActive(true);

                EffectData lastTarget = _myDataList[0];

                Vector3 dir = lastTarget.hero.transform.position - this._transform.position;
                dir.Normalize();
                arrow.transform.rotation = Quaternion.FromToRotation(Vector3.up, dir);


                Vector3 box_size = lastTarget.hero.GetComponent<BoxCollider>().size;
                float sqr_box_size = box_size.x * box_size.x + box_size.y * box_size.y;
                Vector3 arrowDir = lastTarget.hero.transform.position - arrow.transform.position;
                float dis = (lastTarget.hero.transform.position - arrow.transform.position).sqrMagnitude;
                while (Vector3.Dot(dir, arrowDir) > 0 && dis > sqr_box_size)
                {
                    arrowDir = lastTarget.hero.transform.position - arrow.transform.position;
                    dis = (lastTarget.hero.transform.position - arrow.transform.position).sqrMagnitude;
                    arrow.transform.Translate(this._speed * Time.deltaTime * dir, Space.World);
                    yield return 0;
                }

                this._dispawn_effect(arrow);

                for (int node = 0; node < _myDataList.Count; node++)
                {
                    _on_hit_auto(_myDataList[node].hero, _myDataList[node], _myDataList[node].hero.transform.position, 1f);
                }

                yield return new WaitForSeconds(0.1f);

                ObjectShakeController.instance.SetShake(Camera.main.transform, 0.12f, 0.3f);

                for (int node = 0; node < _otherDataList.Count; node++)
                {
                    _on_hit_auto(_otherDataList[node].hero, _otherDataList[node], _otherDataList[node].hero.transform.position, 1f);
                }

                ac.Release();
            }

            IEnumerator _show(EffectData ed)
            {
                ObjectPoolOperation asyncOpt = _spawn_effect(_effectName);
                yield return asyncOpt;
                effectStart = asyncOpt.gameObject;
                BattleUnit target = ed.hero;

                Vector3 dirV3 = target.transform.position - _caster.skillPoint.position;
                dirV3.Normalize();
                // Angle is measured counter-clockwise from up on a 0 to 360 scale: with up as the
                // first operand the cross product's z is minus the direction's x, so direction (1,
                // 0) turns 90 into 270 while (-1, 0) stays 90.
                float angle = Vector3.Angle(Vector3.up, dirV3);
                Vector3 tm = Vector3.Cross(Vector3.up, dirV3);
                if(tm.z < 0)
                {
                    angle = 360 - angle;
                }

                yield return _show_Round(0.8f, angle);

                // Taken after the spiral, not normalized and never re-aimed; a bullet 3 units away
                // moves at about 36 units per second.
                Vector3 dir = target.transform.position - effectStart.transform.position;
                Vector3 box_size = target.GetComponent<BoxCollider>().size;
                // Compared with the squared distance: collider size (1, 2) gives 2, so flight ends
                // within about 1.41 units, or once the dot product shows the bullet has passed the
                // target.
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
                // Starts at 1 because entry 0 is the target that was already hit above.
                for (int node = 1; node < _myDataList.Count; node++)
                {
                    _on_hit_auto(_myDataList[node].hero, _myDataList[node], 0.6f);
                }
                for (int node = 0; node < _otherDataList.Count; node++)
                {
                    _on_hit_auto(_otherDataList[node].hero, _otherDataList[node], 0.6f);
                }
            }

            IEnumerator _show_Round(float playSec, float angle)
            {
                int pointCount = 8;
                float perCountPeriod = playSec / pointCount;

                // One full turn plus angle's share of a turn, e.g. 90 degrees gives 1.25 circles.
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
                        // Slerp turns the offset from the caster's transform position toward the
                        // next spiral point, so each 0.1 second segment (0.8 s over 8 points)
                        // sweeps an arc; Slerp clamps t at 1.
                        Vector3 center = _caster.transform.position;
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

                // The angle starts one step in and grows by 2π·circles/points per point, ending at
                // 2π·circles; with 8 points and 1.25 circles the step is about 0.98 rad and the
                // radius a + b·angle grows from about 0.39 to 2.46. Every point has z of 0.
                float angle = (Mathf.PI * 2) / points * circles;
                
                for (int i = 0; i < points; i++)
                {
                    r = a + b * angle;
                    result[i] = new Vector3(r * Mathf.Cos(angle) + centre.x, r * Mathf.Sin(angle) + centre.y);

                    angle += (Mathf.PI * 2) / points * circles;
                }

                return result;
            }

            void ISkill.AdCast(List<adeffect> effs)
            {
                this.AdCast(effs);
            }
        }
    }
}
