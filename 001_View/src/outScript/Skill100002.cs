/*
 * Active skill with a single strike. _show_start_effect hooks _OnActionCast to the caster's skill
 * action and plays the animation. _ShowHit waits, then spawns the strike effect at the caster's
 * skillPoint. It pauses the animation for 0.1 seconds while every my-list entry is hit. It then
 * shakes the camera, hits the other-list entries, removes the effect after 0.9 seconds and
 * releases its check.
 */
using System.Collections;
using System.Collections.Generic;
using LSharp;
using LSharp.skill;
using UnityEngine;
using View;

/// <summary>
/// 独弾・特哀剣
/// </summary>
namespace outScript
{
    // 主动技能逻辑
    public class Skill100002 : ISkillCreator
    {
        public LSharp.skill.ISkill create()
        {
            return new RealObj();
        }
        public class RealObj : LSkillBase, LSharp.skill.ISkill
        {
            public RealObj()
            {
                _startEffectName = "ars_front";
                _effectName = "ars_back";
                _effectedName = "hit02";
            }

            public void Prepare(core.Skill skill, core.BattleUnit caster)
            {
                this._prepare(skill, caster);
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
                _register_animation_event(_OnActionCast, null, null, null);
                //show 自己的动作
                _caster.PlaySkillAnimation();
            }

            private void _OnActionCast()
            {
                _caster.StartCoroutine(_ShowHit());
            }

            private IEnumerator _ShowHit()
            {
                // Released only after the strike effect has been removed, at the end of this
                // coroutine.
                util.mult_state_check.CheckObj ac = addCheck();
            
                yield return new WaitForSeconds(0.45f);
              
                // A player-controlled caster shows _effectName; any other caster shows
                // _startEffectName.
                string name = _caster.isPlayerCtrlHero ? _effectName : _startEffectName;
                ObjectPoolOperation asyncOpt = _spawn_effect(name);
                yield return asyncOpt;
               
                GameObject eff = asyncOpt.gameObject;
                eff.transform.position = _caster.skillPoint.position;

                yield return new WaitForSeconds(0.1f);
                // The animation is paused from about 0.55 to 0.65 seconds after the action (plus
                // loading time), and the my-list hits land inside that window.
                _caster.PauseSkillAnimation();
               
                this._OnHit();
                
                yield return new WaitForSeconds(0.1f);
                _caster.ResumeSkillAnimation();
                
                View.ObjectShakeController.instance.SetShake(UnityEngine.Camera.main.transform, 0.12f, 0.6f);
                foreach (EffectData ed2 in _otherDataList)
                {
                    this._on_hit_auto(ed2.hero, ed2, 2f);
                }

               
                yield return _dispan_effect_delay(eff, 0.9f);

                ac.Release();
            }

            private void _OnHit()
            {
                foreach (EffectData ed in _myDataList)
                {
                    this._on_hit_auto(ed.hero, ed, 2f);
                }
            }

            void LSharp.skill.ISkill.AdCast(System.Collections.Generic.List<common.adeffect> effs)
            {
                AdCast(effs);
            }
        }
    }
}
