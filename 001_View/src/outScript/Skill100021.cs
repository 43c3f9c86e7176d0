/*
 * Plays a skill whose effects depend on whose turn it is. create hands out a fresh RealObj, and
 * its public members forward to the LSkillBase helpers. _show_start_effect passes _on_cast to
 * _register_animation_event and then plays the caster's skill animation, and _on_cast starts one
 * of two coroutines on the caster. Both coroutines apply _myDataList first and _otherDataList only
 * after the spawned effect is removed, and they hold the addCheck object until they end.
 */
using System;
using LSharp.skill;
using View;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace outScript
{
	public class Skill100021:ISkillCreator
	{
		public LSharp.skill.ISkill create()
		{
			return new RealObj ();
		}
		public class RealObj:LSkillBase,LSharp.skill.ISkill
		{
			public RealObj()
			{
				// These are only defaults: _on_cast rewrites _effectName on the caster's own turn
				// and _effectedName on every call.
				_effectName="fenlier_back";
				_effectedName="fenlier_hit";
				_startEffectName=string.Empty;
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

			/// <summary>
			/// Returns true unconditionally, and Counter passes this result on.
			/// </summary>
			public override bool _counter()
			{
				return true;
			}

			protected override void _show_start_effect ()
			{
				Debug.Log ("_show_start_effect endter");
				_register_animation_event (_on_cast);
				_caster.PlaySkillAnimation ();
			}

			//动画回调处理
			private void _on_cast()
			{
				// _myDataList[0] is read here and again in the off-turn branch, so at least one
				// entry must exist or the indexer throws.
				Debug.Log(" private void _on_cast():" + _myDataList[0].data.str_data);
				if(_caster.team.isMyTurn)
				{
					if (_caster.isPlayerCtrlHero) {
						_effectName = "fenlier_back";
					} else {
						_effectName = "fenlier_front";
					}
					_effectedName = "fenlier_hit";
					_caster.StartCoroutine (showHitEffect(_caster.transform.position));
				}
				else
				{
					core.Index idx = _caster.mapUnit.leftBottom.index;
					core.Index otheridx = _myDataList[0].hero.mapUnit.leftBottom.index;
					// The hit variant comes from board rows. A caster on row 5 against a target on
					// row 3 gives fenlier_hit_back, and an equal or smaller caster row gives
					// fenlier_hit_front.
					if (idx.row > otheridx.row) {
						_effectedName = "fenlier_hit_back";
					} else {
						_effectedName = "fenlier_hit_front";
					}
					_caster.StartCoroutine (showEffect(_myDataList[0].hero.transform.position));
				}
			}

			private IEnumerator showHitEffect(Vector3 pos)
			{
				var ac = addCheck ();
				var asyncOpt = _spawn_effect(_effectName);
				yield return asyncOpt;
				var geff = asyncOpt.gameObject;
				geff.transform.position = pos;
				// Hits land 0.35 s after the effect appears, followed by two camera shakes 0.3 s
				// apart. The effect is removed at 1.0 s, and the other entries are applied after
				// that.
				yield return new WaitForSeconds (0.35f);
				foreach (EffectData ed in _myDataList) {
					_on_hit_auto (ed.hero, ed, 0.5f);
				}
				ObjectShakeController.instance.SetShake (Camera.main.transform, 0.13f, 0.4f);
				yield return new WaitForSeconds (0.3f);
				ObjectShakeController.instance.SetShake (Camera.main.transform, 0.12f, 0.3f);
				yield return new WaitForSeconds (0.35f);
				_dispawn_effect (geff);
				foreach (EffectData ed in _otherDataList) {
					_on_hit_data (ed.hero, ed);
				}
				ac.Release ();
			}

			private IEnumerator showEffect(Vector3 pos)
			{
				var ac = addCheck ();
				var asyncOpt = _spawn_effect(_effectedName);
				yield return asyncOpt;
				var geff = asyncOpt.gameObject;
				geff.transform.position = pos;
				yield return new WaitForSeconds (0.35f);
				foreach (EffectData ed in _myDataList) {
					_on_hit_data (ed.hero, ed);
					_on_hit_counter (ed.hero);
				}
				ObjectShakeController.instance.SetShake (Camera.main.transform, 0.12f, 0.3f);
				yield return _dispan_effect_delay (geff, 0.65f);
				foreach (EffectData ed in _otherDataList) {
					_on_hit_data (ed.hero, ed);
				}
				ac.Release ();
			}

			void LSharp.skill.ISkill.AdCast(List<common.adeffect> effs) {
				AdCast (effs);
			}
		}
	}

}
