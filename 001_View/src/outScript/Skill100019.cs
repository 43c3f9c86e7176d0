/*
 * Skill 100019's view plays one effect at the caster and hits every target at once. Prepare picks
 * "luoji_back" or "luoji_front" from the caster's side before calling _prepare. The cast callback
 * starts a coroutine that places the effect at the caster's position. After 0.5 s it shakes the
 * camera and applies _myDataList and _otherDataList with the same call, then removes the effect
 * 0.5 s later.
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
    public class Skill100019 : ISkillCreator
    {
        public LSharp.skill.ISkill create()
        {
            return new RealObj();
        }

        public class RealObj : LSkillBase, LSharp.skill.ISkill
        {
            public RealObj() : base()
            {
                _effectedName = "hit02";
            }

            public void Prepare(Skill skill, BattleUnit caster)
            {
                // Reads the caster parameter, so the effect choice does not depend on _prepare
                // having run.
                if (caster.isPlayerCtrlHero)
                {
                    _effectName = "luoji_back";
                }
                else
                {
                    _effectName = "luoji_front";
                }

                _prepare(skill, caster);
            }

            protected override void _show_start_effect()
            {
                Debug.Log("Skill100019 _show_start_effect enter");

                _register_animation_event(_onCast, null, null, null);

                _caster.PlaySkillAnimation();
            }

            public void Cast(List<LSharp.skill.EffectData> data, bool isMyTurn = true)
            {
                _cast(data);
            }

            private void _onCast()
            {
                _caster.StartCoroutine(_ShowCast());
            }

            private IEnumerator _ShowCast()
            {
                var ac = addCheck();
                var asyncOpt = _spawn_effect(_effectName);

                yield return asyncOpt;

                // Placed at the caster's own transform, not at its skill point.
                asyncOpt.gameObject.transform.position = _caster.transform.position;

                yield return new WaitForSeconds(0.5f);

                ObjectShakeController.instance.SetShake(Camera.main.transform, 0.12f, 0.35f);

                // Both groups are hit in the same frame with the same 2f argument, with no delay
                // between targets.
                foreach (var ed in _myDataList)
                {
                    _on_hit_auto(ed.hero, ed, 2f);
                }

                foreach (var ed in _otherDataList)
                {
                    _on_hit_auto(ed.hero, ed, 2f);
                }

                yield return new WaitForSeconds(0.5f);

                _dispawn_effect(asyncOpt.gameObject);
                // Released only after the effect has been removed.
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
        }
    }
}
