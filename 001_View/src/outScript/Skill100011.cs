/*
 * Builds a skill object whose cast spawns a start effect that depends on the caster's side, waits
 * 0.55 seconds, then flies one pooled arrow straight from the skill point to the first target
 * before applying the hits. create returns a fresh RealObj, and Prepare, Cast, Counter and
 * CanCastNow pass straight to the base class. The single registered callback, _OnStartEfect,
 * starts _OnActionCast, which starts _show_arrow, each through the caster's StartCoroutine.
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
    public class Skill100011 : ISkillCreator
    {
        public ISkill create()
        {
            return new RealObj();
        }

        public class RealObj : LSkillBase, ISkill
        {
            private float _speed = 12f;

            public RealObj() : base()
            {
                _effectName = "qbtjn";
                _effectedName = "qbtjn_hit";
                _startEffectName = "qbt01_back";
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

            public int CanCastNow()
            {
                return _canCastNow();
            }

            protected override void _show_start_effect()
            {
                Debug.Log("Skill100011 _show_start_effect enter");
                _register_animation_event(_OnStartEfect, null, null, null);
                base._caster.PlaySkillAnimation();
            }

            void _OnStartEfect()
            {
                Debug.Log("Skill100011 _OnStartEfect enter");
                // With no effect data nothing plays, not even the start effect; the back name is
                // replaced by the front one when the caster is not the player-controlled hero.
                if (_effectDataList.Count > 0)
                {
                    if (_caster.isPlayerCtrlHero)
                    {
                        _startEffectName = "qbt01_back";
                    }
                    else
                    {
                        _startEffectName = "qbt01_front";
                    }
                    _caster.StartCoroutine(_OnActionCast());
                }
            }

        IEnumerator _OnActionCast()
            {
                Debug.Log("Skill100011 _OnActionCast enter");
                _caster.StartCoroutine(_spawn_effect_auto(_startEffectName, _caster.transform.position, 0.75f));
                // The arrow launches 0.55 seconds into the 0.75 second start effect, and only if
                // the effect data is non-empty.
                yield return new WaitForSeconds(0.55f);

                if (_effectDataList.Count > 0)
                {
                    _caster.StartCoroutine(_show_arrow());
                }
            }

            IEnumerator _show_arrow()
            {
                // Released only after every hit and the shake, so it spans the whole arrow
                // sequence.
                mult_state_check.CheckObj ac = this.addCheck();

                ObjectPoolOperation asyncOpt = _spawn_effect(_effectName);
                yield return asyncOpt;
                GameObject arrow = asyncOpt.gameObject;
                arrow.SetActive(false);
                arrow.transform.position = this._caster.skillPoint.position;
                arrow.SetActive(true);

                EffectData lastTarget = _myDataList[0];

                // Aim is fixed at launch, from _transform to the first target; the rotation turns
                // the arrow's local up axis onto it.
                Vector3 dir = lastTarget.hero.transform.position - this._transform.position;
                dir.Normalize();
                arrow.transform.rotation = Quaternion.FromToRotation(Vector3.up, dir);


                Vector3 box_size = lastTarget.hero.GetComponent<BoxCollider>().size;
                // Squared diagonal of the collider's x-y face: size (1, 2) gives 5, so the arrow
                // stops within about 2.24 units without taking a square root.
                float sqr_box_size = box_size.x * box_size.x + box_size.y * box_size.y;
                Vector3 arrowDir = lastTarget.hero.transform.position - arrow.transform.position;
                float dis = (lastTarget.hero.transform.position - arrow.transform.position).sqrMagnitude;
                // Also ends once the arrow has passed the target; the offset is sampled before
                // each step, so the test sees the previous frame's position.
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

                // Primary targets are hit first; the other list follows 0.1 seconds later, after
                // the camera shake.
                yield return new WaitForSeconds(0.1f);

                ObjectShakeController.instance.SetShake(Camera.main.transform, 0.12f, 0.2f);

                for (int node = 0; node < _otherDataList.Count; node++)
                {
                    _on_hit_auto(_otherDataList[node].hero, _otherDataList[node], _otherDataList[node].hero.transform.position, 1f);
                }

                ac.Release();
            }

            void ISkill.AdCast(List<adeffect> effs)
            {
                this.AdCast(effs);
            }
        }
    }
}
