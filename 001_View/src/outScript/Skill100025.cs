/*
 * Plays the waerjili effect set. create returns a new RealObj, and the animation callback starts
 * showSkillEffect with 0.85 s. The coroutine spawns a facing-dependent effect at the caster and
 * waits for it to be removed before any target is struck. It then hits each _myDataList entry one
 * frame apart through the overridden _on_hit_auto, and afterwards applies _hurt to _otherDataList.
 */
using System;
using LSharp.skill;
using View;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace outScript {
	public class Skill100025:ISkillCreator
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
				_caster.StartCoroutine (showSkillEffect(0.85f));
			}


			private IEnumerator showSkillEffect(float playSec)
			{
				var ac = addCheck ();
				// The constructor value is replaced here on every cast, according to which side
				// controls the caster.
				if (_caster.isPlayerCtrlHero) {
					_startEffectName = "waerjili_back";
				} else {
					_startEffectName = "waerjili_front";
				}
				var gobj = _spawn_effect(_startEffectName);
				yield return gobj;
				gobj.gameObject.transform.position = _caster.transform.position;
				// Main targets are struck only after this 0.85 s hold completes, so no hit lands
				// while the start effect is shown.
				yield return _dispan_effect_delay(gobj.gameObject,playSec);
				foreach (EffectData ed in _myDataList) {
					_on_hit_auto (ed.hero, ed, 2.0f);
					// There is one frame between targets: with three entries, the last hit starts
					// two frames after the first.
					yield return 0;
				}
				foreach (EffectData edo in _otherDataList) {
					_hurt (edo);
				}
				ac.Release ();
			}


			protected override void _on_hit_auto(core.BattleUnit hero, EffectData ed, float playSecs)
			{
				_on_hit_data (hero, ed);
				Vector3 hitPos = hero.transform.position; 
				// The hit effect goes to hitPoint when present and to the unit's position
				// otherwise. Each one lasts playSecs (2.0 s here) and adds its own 0.15/0.2 camera
				// shake.
				if (hero.hitPoint != null) {
					hitPos = hero.hitPoint.position;
				}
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
