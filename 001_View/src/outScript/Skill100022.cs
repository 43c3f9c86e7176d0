/*
 * Plays a single-effect skill anchored at the caster's skillPoint. create returns a new RealObj.
 * _show_start_effect registers _on_skillAction with the animation and plays it, and that callback
 * starts the _show coroutine. Entries from both _myDataList and _otherDataList go through
 * _on_hit_auto within that one timeline.
 */
using LSharp.skill;
using View;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace outScript
{
	public class Skill100022:ISkillCreator
	{
		public LSharp.skill.ISkill create()
		{
			return new RealObj ();
		}
		public class RealObj:LSkillBase,LSharp.skill.ISkill
		{
			public RealObj()
			{
				_effectName="tier_back";
				_effectedName="tier_hit";
				_startEffectName="tier_front";
			}
				


			public void Prepare(core.Skill skill, core.BattleUnit caster) {
				_prepare (skill, caster);
			}

			public void Cast(List<EffectData> data ,bool isMyTurn = true) {
				_cast (data);
			}
				
			public bool Counter() {
				return _counter ();
			}

			public int CanCastNow() {
				return _canCastNow ();
			}
				
			protected override void _show_start_effect ()
			{
				_register_animation_event (_on_skillAction);
				_caster.PlaySkillAnimation ();
			}

			protected void _on_skillAction() {
				Debug.Log ("Skill100022_show_start_effect endter _on_skillAction");


				findOtherEffectList ();
				// Player-controlled casters show tier_back from _effectName, and others show
				// tier_front from _startEffectName. _effectedName is not read anywhere in this
				// class.
				if (_caster.isPlayerCtrlHero) {
					_caster.StartCoroutine (_show(_effectName));
				} else {
					_caster.StartCoroutine (_show(_startEffectName));
				}
			}
				
			private IEnumerator _show(string objname)	{
				var ac = addCheck ();
				var asyncOpt = _spawn_effect(objname);
				yield return asyncOpt;
				var eff = asyncOpt.gameObject;
				eff.transform.position = _caster.skillPoint.position;
				// After the effect spawns, main targets are hit at 0.4 s, and the shake and
				// secondary targets come at 0.5 s. The effect is removed at 0.88 s, and then the
				// addCheck object is released.
				yield return new WaitForSeconds (0.4f);
				foreach (EffectData ed in _myDataList) {
					_on_hit_auto (ed.hero, ed,0.45f);
				}
				yield return new WaitForSeconds (0.1f);
				ObjectShakeController.instance.SetShake (Camera.main.transform, 0.12f, 0.3f);
				foreach (EffectData oed in _otherDataList) {
					_on_hit_auto (oed.hero, oed,0.45f);
				}
				yield return new WaitForSeconds (0.38f);

				_dispawn_effect (eff);
				ac.Release ();
			}

			void LSharp.skill.ISkill.AdCast(List<common.adeffect> effs) {
				AdCast (effs);
			}
		}
	}
}
