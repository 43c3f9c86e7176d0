/*
 * Plays a skill in which every main target gets its own hit effect. create returns a new RealObj,
 * and the animation callback _show_skill_effect starts showSkillEffect with a 1.1 s hold. The
 * coroutine spawns a facing-dependent effect at the caster and waits 0.5 s. It then strikes each
 * _myDataList entry, one per frame, through the overridden _on_hit_auto. _hurt is applied to
 * _otherDataList only after the main effect has been kept for playSec.
 */
using System;
using LSharp.skill;
using View;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace outScript {
	public class Skill100023:ISkillCreator
	{
		public LSharp.skill.ISkill create()
		{
			return new RealObj ();
		}
		public class RealObj:LSkillBase,LSharp.skill.ISkill
		{
			public RealObj()
			{
				_startEffectName="waerjili_back";
				_effectName="waerjili_front";
				_effectedName="waerjili_hit01";
			}



			public void Prepare(core.Skill skill, core.BattleUnit caster) {
				_prepare (skill, caster);
			}

			public void Cast(List<EffectData> data, bool isMyTurn = true)
			{
				_cast (data);
			}

			public bool Counter() {
				return _counter ();
			}

			public int CanCastNow() {
				return _canCastNow ();
			}
				
			protected override void _show_start_effect()
			{
				Debug.Log ("Skill100023 _show_skill_effect enter" + _effectDataList.Count);
				_register_animation_event (_show_skill_effect);
				_caster.PlaySkillAnimation ();
			}

			protected override void _show_skill_effect()
			{
				Debug.Log ("Skill100023 on_hit_effs enter" + _effectDataList.Count);
				_caster.StartCoroutine (showSkillEffect(1.1f));
			}
				

			private IEnumerator showSkillEffect(float playSec)
			{
				var ac = addCheck ();
				// The constructor value is overwritten here on every cast, so the caster's control
				// side decides which of the two effects spawns.
				if (_caster.isPlayerCtrlHero) {
					_startEffectName = "waerjili_back";
				} else {
					_startEffectName = "waerjili_front";
				}
				var gobj = _spawn_effect(_startEffectName);
				yield return gobj;
				gobj.gameObject.transform.position = _caster.transform.position;
				yield return new WaitForSeconds (0.5f);
				foreach (EffectData ed in _myDataList) {
					_on_hit_auto (ed.hero, ed, 2.0f);
					// Yielding 0 spaces the targets one frame apart instead of striking them all
					// in the same frame.
					yield return 0;
				}
				yield return _dispan_effect_delay(gobj.gameObject,playSec);
				foreach (EffectData edo in _otherDataList) {
					_hurt (edo);
				}
				ac.Release ();
			}


			protected override void _on_hit_auto(core.BattleUnit hero, EffectData ed, float playSecs)
			{
				_on_hit_data (hero, ed);
				// Falls back to the unit's own position when it has no hitPoint transform.
				Vector3 hitPos = hero.transform.position; 
				if (hero.hitPoint != null) {
					hitPos = hero.hitPoint.position;
				}
				// Each target spawns its own waerjili_hit01 for playSecs (2.0 s from
				// showSkillEffect) and triggers its own camera shake.
				_caster.StartCoroutine (_spawn_effect_auto(_effectedName, hitPos, playSecs));
				ObjectShakeController.instance.SetShake (Camera.main.transform, 0.15f, 0.2f);
				_on_hit_counter (hero);
			}

			void LSharp.skill.ISkill.AdCast(List<common.adeffect> effs) {
				AdCast (effs);
			}
		}
	}
}
