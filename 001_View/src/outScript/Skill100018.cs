/*
 * Skill 100018's view fires one projectile at each target. The cast callback starts _showHiteffect
 * on the caster. After 0.2 s it pauses the caster's animation, places a side-dependent begin
 * effect at the skill point, and resumes the animation 0.5 s later. Next it starts one _show
 * projectile coroutine per _myDataList entry on _skill, each flying toward its target at _speed
 * and hitting on arrival. The main coroutine does not wait for the projectiles: 0.1 s later it
 * shakes the camera, removes the begin effect and applies _otherDataList.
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
    public class Skill100018 : ISkillCreator
    {
        public LSharp.skill.ISkill create()
        {
            return new RealObj();
        }

        public class RealObj : LSkillBase, LSharp.skill.ISkill
        {
            public RealObj() : base()
            {
                _startEffectName = "fuleiya_b";
                _effectName = "fuleiya_bullet";
                _effectedName = "fuleiya_hit";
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

            protected override IEnumerator _preload_effects()
            {
                // Only defers to the base preload.
                yield return base._preload_effects();
            }

            protected override void _show_start_effect()
            {
                _register_animation_event(_OnActionCast, null, null, null);

                _caster.PlaySkillAnimation();
            }

            private void _StartEffect()
            {
                //放技能前的特效
                _caster.StartCoroutine(_spawn_effect_auto(_startEffectName, _caster.skillPoint.position, 2f));
            }

            private void _OnActionCast()
            {
                _caster.StartCoroutine(_showHiteffect());
            }

            private IEnumerator _showHiteffect()
            {
                var ac = addCheck();
                yield return new WaitForSeconds(0.2f);

                // Pause and resume bracket the begin effect, so the caster holds its pose for the
                // 0.5 s it plays.
                _caster.PauseSkillAnimation();

                var beginEffName = _caster.isPlayerCtrlHero ? "fuleiya_b" : "fuleiya_f";

                var beginEffOpt = _spawn_effect(beginEffName);

                yield return beginEffOpt;

                var beginEff = beginEffOpt.gameObject;

                beginEff.transform.position = _caster.skillPoint.position;

                yield return new WaitForSeconds(0.5f);

                _caster.ResumeSkillAnimation();

                yield return new WaitForSeconds(0.1f);

                for (var i = 0; i < _myDataList.Count; i++)
                {
                    var ed = _myDataList[i];

                    // Started without yielding, so all projectiles fly at the same time, and each
                    // one adds and releases its own check.
                    _skill.StartCoroutine(_show(ed));
                }

                yield return new WaitForSeconds(0.1f);

                ObjectShakeController.instance.SetShake(Camera.main.transform, 0.15f, 0.5f);

                _dispawn_effect(beginEff);

                for (var i = 0; i < _otherDataList.Count; i++)
                {
                    var ed = _otherDataList[i];

                    _on_hit_data(ed.hero, ed);
                    _on_hit_counter(ed.hero);
                }

                ac.Release();
            }

            private IEnumerator _show(LSharp.skill.EffectData ed)
            {
                var ac = addCheck();
                var asyncOpt = _spawn_effect(_effectName);

                yield return asyncOpt;

                var arrow = asyncOpt.gameObject;
                var target = ed.hero;

                // The direction is computed once, from _transform to the target's position, and
                // stays fixed for the whole flight.
                var dir = target.transform.position - _transform.position;

                dir.Normalize();

                // Turns the projectile so that its local up axis points along dir.
                arrow.transform.rotation = Quaternion.FromToRotation(Vector3.up, dir);

                arrow.transform.position = _caster.skillPoint.position;

                yield return 0;

                // The target must have a BoxCollider. For a box of size 1 × 1.5, sqr_box_size is
                // 3.0, so the flight stops within about 1.73 units of the target.
                var box_size = target.GetComponent<BoxCollider>().size;
                var sqr_box_size = 2.0f*box_size.x*box_size.y;
                var last_time = Time.time;
                var dirObjToTarget = target.transform.position - arrow.transform.position;
                var dot = Vector3.Dot(dirObjToTarget, dir);
                var dis = (target.transform.position - arrow.transform.position).sqrMagnitude;

                // The loop also ends once the projectile has passed the target (dot ≤ 0), so
                // overshooting within one frame still ends the flight.
                while (dot > 0 && dis > sqr_box_size)
                {
                    last_time = Time.time;
                    // At a _speed of 15 and 60 fps, the projectile moves 0.25 units per frame
                    // along dir in world space.
                    arrow.transform.Translate(_speed*Time.deltaTime*dir, Space.World);
                    dirObjToTarget = target.transform.position - arrow.transform.position;
                    dot = Vector3.Dot(dirObjToTarget, dir);
                    dis = (target.transform.position - arrow.transform.position).sqrMagnitude;

                    yield return 0;
                }

                _on_hit_auto(target, ed, 2f);

                _dispawn_effect(arrow);
                ac.Release();
            }

            /// <summary>
            /// Projectile speed in world units per second.
            /// </summary>
            private float _speed = 15.0f;
        }
    }
}
