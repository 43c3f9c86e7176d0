/*
 * Skill 100014's view plays one side-dependent effect at the caster's skill point and applies its
 * hits in two timed waves. Prepare calls _prepare first and then chooses between "dan_back" and
 * "dan_front" by reading _caster. When the callback registered in _show_start_effect fires, it
 * starts _show_myeffect on _skill. That coroutine shakes the camera, hits _myDataList 0.65 s after
 * placing the effect, and hits _otherDataList only after the effect's delayed removal has
 * finished.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using core;
using common;
using View;
using util;
using LSharp.skill;

namespace outScript
{
    public class Skill100014 : ISkillCreator
    {
        public LSharp.skill.ISkill create()
        {
            return new RealObj();
        }

        public class RealObj : LSkillBase, LSharp.skill.ISkill
        {
            public RealObj() : base()
            {
                _startEffectName = "dan_front";
                _effectName = "dan_back";
                _effectedName = "hit01";
            }

            public void Prepare(Skill skill, BattleUnit caster)
            {
                _prepare(skill, caster);

                // 播放需要区分攻守
                _effectName = _caster.isPlayerCtrlHero ? "dan_back" : "dan_front";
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
                // _OnActionCast goes in the first of the four callback slots, and it is registered
                // before the animation starts so it is in place when the animation plays.
                _register_animation_event(_OnActionCast, null, null, null);

                _caster.PlaySkillAnimation();
            }


            private void _OnActionCast()
            {
                // If _effectDataList is empty, only an error is logged: no effect is spawned, no
                // check is added and no hit is applied.
                if (_effectDataList.Count > 0)
                {
                    var s = "check arrow finished.";

                    _skill.StartCoroutine(_show_myeffect(s));
                }
                else
                {
                    Debug.LogError(" _effectDataList.Count = 0 ");
                }
            }

            private IEnumerator _show_myeffect(string check)
            {
                var ac = addCheck();
                var asyncOpt = _spawn_effect(_effectName);

                yield return asyncOpt;

                var eff = asyncOpt.gameObject;

                eff.transform.position = _caster.skillPoint.position;

                // The first wave lands 0.65 s after the effect is placed. The second wave waits a
                // further 1.55 s.
                yield return new WaitForSeconds(0.65f);

                ObjectShakeController.instance.SetShake(Camera.main.transform, 0.16f, 0.4f);

                for (var i = 0; i < _myDataList.Count; i++)
                {
                    _on_hit_auto(_myDataList[i].hero, _myDataList[i], 2);
                }

                // Yielding the delayed despawn holds this coroutine until it ends, so
                // _otherDataList is hit only after the effect is gone.
                yield return _dispan_effect_delay(eff, 1.55f);

                for (var i = 0; i < _otherDataList.Count; i++)
                {
                    _on_hit_auto(_otherDataList[i].hero, _otherDataList[i], 2);
                }

                // The check is released last, after both waves have been applied.
                ac.Release();
            }
        }
    }
}
