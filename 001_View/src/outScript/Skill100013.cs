/*
 * Builds a skill object whose cast plays an opening effect at the caster, chosen by side, and then
 * chains bullets through the primary targets: the first leaves from the caster, each later one
 * from the previous target, and each spirals around its own start before homing in. create returns
 * a fresh RealObj, and _show_start_effect registers _show_skill in the first callback slot, which
 * starts _showHitEffect. For each bullet, _show lets findBulletEffectName choose the bullet, hit
 * and extra effect names from the target's string data, and the overridden _on_hit_auto plays
 * those names on impact. CanCastNow runs its own area scan.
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
    public class Skill100013 : ISkillCreator
    {
        public ISkill create()
        {
            return new RealObj();
        }

        public class RealObj : LSkillBase, ISkill
        {
            /// <summary>
            /// Scales the unnormalized direction in _show, so the flight speed is 7.5 times the
            /// starting distance.
            /// </summary>
            private float _speed = 7.5f;

            public RealObj() : base()
            {
                _effectName = "weinasi_bullet01";
                _effectedName = "weinasi_hit01";
                // Non-empty, so the first hit after construction plays this name as an extra
                // effect unless findBulletEffectName's "1" branch has replaced it; _on_hit_auto
                // clears it after one use.
                _startEffectName = "weinasi_bullet02";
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
                _register_animation_event(_show_skill, null, null, null);
                base._caster.PlaySkillAnimation();
            }

            protected void _show_skill()
            {
                base._caster.StartCoroutine(_showHitEffect());
            }

            IEnumerator _showHitEffect()
            {
                mult_state_check.CheckObj ac = this.addCheck();

                // The front variant is used when the caster is not the player-controlled hero; the
                // object is kept in beginEff and handed to _dispan_effect_delay at the end.
                string beginEffName = !_caster.isPlayerCtrlHero ? "weinasi_f" : "weinasi_b";
                
                ObjectPoolOperation beginEffOpt = _spawn_effect(beginEffName);
                yield return beginEffOpt;
                GameObject beginEff = beginEffOpt.gameObject;
                beginEff.transform.position = _caster.transform.position;

                Debug.Log("_myDataList:" + _myDataList.Count);
                for (int i = 0; i < _myDataList.Count; i++)
                {
                    EffectData ed = _myDataList[i];
                    // Bounce chain: for targets A, B and C the bullets fly caster to A, A to B,
                    // then B to C, each awaited; each start is read from the previous target's
                    // position when the loop reaches it.
                    if (i == 0)
                    {
                        yield return _show(ed, _caster.transform.position);
                    }
                    else
                    {
                        yield return _show(ed, _myDataList[i - 1].hero.transform.position);
                    }
                }

                Debug.Log("_otherDataList:" + _otherDataList.Count);
                // Secondary targets get data only, one frame after the last bullet lands.
                yield return 0;

                foreach (var edj in _otherDataList)
                {
                    _on_hit_data(edj.hero, edj);
                }

                yield return new WaitForSeconds(0.1f);

                // Awaited, so the check object is released only after _dispan_effect_delay
                // finishes with the opening effect.
                yield return _dispan_effect_delay(beginEff, 0.9f);

                ac.Release();
            }

            public bool Counter()
            {
                return _counter();
            }

            /// <summary>
            /// Returns 1 at the first living hero or tower in the attack area that is an enemy or a
            /// same-camp unit below its maximum hp, and 2 otherwise. A full-health ally is skipped
            /// and scanning goes on, so an ally tower at full hp followed by an enemy hero in a
            /// later grid still gives 1.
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
                            if (u.Type == common.battle_unit.unit_type.Hero && u.hero.alive)
                            {
                                if (u.camp == _caster.camp && u.hero.Cur_Property.hp < u.hero.Max_Property.hp)
                                {
                                    return 1;
                                }
                                else if (u.camp != _caster.camp)
                                {
                                    return 1;
                                }
                            }
                            else if (u.Type == common.battle_unit.unit_type.Tower && u.tower.alive)
                            {
                                if (u.camp == _caster.camp && u.tower.currentProperty.hp < u.tower.maxProperty.hp)
                                {
                                    return 1;
                                }
                                else if (u.camp != _caster.camp)
                                {
                                    return 1;
                                }
                            }
                        }
                    }
                }
                return 2;
            }

            IEnumerator _show(EffectData ed, Vector3 startPosition)
            {
                // Runs before the spawn, so this bullet's names come from its own target's data;
                // the names live in fields and carry over when the data is null or empty.
                findBulletEffectName(ed.data.str_data);
                ObjectPoolOperation asyncOpt = _spawn_effect(_effectName);
                yield return asyncOpt;
                GameObject effectStart = asyncOpt.gameObject;
                BattleUnit target = ed.hero;

                Vector3 dirV3 = target.transform.position - startPosition;
                dirV3.Normalize();
                float angle = Vector3.Angle(Vector3.up, dirV3);
                Vector3 tm = Vector3.Cross(Vector3.up, dirV3);
                if (tm.z < 0)
                {
                    angle = 360 - angle;
                }
                // 0.9 seconds over 8 points gives 0.1125 seconds per segment, centred on this
                // bullet's start.
                yield return _show_Round(effectStart, 0.9f, angle, startPosition);

                // Taken after the spiral and not normalized, e.g. 4 units away gives 30 units per
                // second. The loop ends at the collider's x·y threshold in squared distance or
                // once the bullet has passed the target; arrowDir holds the offset sampled before
                // each step.
                Vector3 dir = target.transform.position - effectStart.transform.position;
                Vector3 box_size = target.GetComponent<BoxCollider>().size;
                float sqr_box_size = box_size.x * box_size.y;
                float last_time = Time.time;
                Vector3 arrowDir = target.transform.position - effectStart.transform.position;
                Vector3 dirObjToTarget = target.transform.position - effectStart.transform.position;
                float dot = Vector3.Dot(dirObjToTarget, dir);
                float dis = (target.transform.position - effectStart.transform.position).sqrMagnitude;
                while (dot > 0 && dis > sqr_box_size && Vector3.Dot(dir, arrowDir) > 0)
                {
                    last_time = Time.time;
                    arrowDir = target.transform.position - effectStart.transform.position;
                    effectStart.transform.Translate(_speed * Time.deltaTime * dir, Space.World);
                    dirObjToTarget = target.transform.position - effectStart.transform.position;
                    dot = Vector3.Dot(dirObjToTarget, dir);
                    dis = (target.transform.position - effectStart.transform.position).sqrMagnitude;
                    yield return 0;
                }
                yield return 0;
                // Shakes once per bullet, so a chain of three shakes the camera three times.
                ObjectShakeController.instance.SetShake(Camera.main.transform, 0.12f, 0.32f);
                _dispawn_effect(effectStart);
                _on_hit_auto(target, ed, 0.6f);
            }

            IEnumerator _show_Round(GameObject effectStart, float playSec, float angle, Vector3 bulletStart)
            {
                int pointCount = 8;
                float perCountPeriod = playSec / pointCount;

                float circles = 1 + angle / 360.0f;

                // b is 0.2 here, so with 1.25 circles the last point sits at a radius of about 0.1
                // + 0.2·2.5π ≈ 1.67.
                Vector3[] list = GenerateArchimedeanSpirals(pointCount, bulletStart, circles, 0.1f, 0.2f);
                effectStart.SetActive(false);
                effectStart.transform.position = bulletStart;
                effectStart.SetActive(true);

                for (int i = 0; i < list.Length; i++)
                {
                    float begTime = Time.time;
                    float endTime = Time.time + perCountPeriod;

                    Vector3 curPosition = effectStart.transform.position;
                    Vector3 endPosition = list[i];

                    while (endTime >= Time.time)
                    {
                        // Offsets are slerped around the bullet's start, the same centre as the
                        // spiral, so each segment sweeps an arc.
                        Vector3 center = bulletStart;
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

                // The angle starts one step in and grows by 2π·circles/points per point, with
                // radius a + b·angle; every point has z of 0.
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

                Vector3 endPoint = hero.transform.position;
                if (hero.transform != null)
                {
                    endPoint = hero.transform.position;
                }
                _caster.StartCoroutine(_spawn_effect_auto(_effectedName, endPoint, playSecs));
                // The extra effect plays at the same point and then the name is cleared, so it
                // shows on at most one hit until findBulletEffectName's "1" branch sets it again.
                if (_startEffectName != string.Empty)
                {
                    _caster.StartCoroutine(_spawn_effect_auto(_startEffectName, endPoint, playSecs));
                    _startEffectName = string.Empty;
                }
                _on_hit_counter(hero);
            }

            private void findBulletEffectName(string strData)
            {
                if(strData != null && strData != string.Empty)
                {
                    string[] abandonStrArr = strData.Split(',');
                    // Only the last comma-separated field decides: "3,1" selects the second bullet
                    // and hit plus the extra effect, while "1,0" or "abc" selects the first pair;
                    // the else branch leaves _startEffectName unchanged.
                    if(abandonStrArr[abandonStrArr.Length - 1] == "1")
                    {
                        _effectName = "weinasi_bullet02";
                        _effectedName = "weinasi_hit02";
                        _startEffectName = "buff01_jiaxue";
                    }
                    else
                    {
                        _effectName = "weinasi_bullet01";
                        _effectedName = "weinasi_hit01";
                    }
                }
            }

            void ISkill.AdCast(List<adeffect> effs)
            {
                this.AdCast(effs);
            }
        }
    }
}
