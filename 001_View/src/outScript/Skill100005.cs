/*
 * Plays an area effect at the caster when the animation fires its second event, picking the
 * variant by player control. It then hits primary targets one at a time, placing a hit effect at
 * each unit's anchor. After a further delay, it shakes the camera and applies the secondary
 * targets. findOtherEffectList is called before the coroutine that reads _otherDataList starts.
 * The _on_hit_auto override adds a delayed camera shake to every hit that goes through it.
 */
using LSharp.skill;
using System.Collections.Generic;
using System.Collections;
using core;
using UnityEngine;
using common;
using View;
using util;

namespace  outScript
{
	public class Skill100005 : ISkillCreator
	{
		public Skill100005()
		{}
		
		public LSharp.skill.ISkill create()
		{
			return new RealObj();
		}
		
		// define the real script obj.
		public new class RealObj : LSkillBase, LSharp.skill.ISkill
		{
			public RealObj() : base ()
			{
				_effectName = "zousi01_back";
				_effectedName = "zousi_hit";
				_startEffectName = "zousi01_front";
			}
			
			// idl interface
			public void Prepare(Skill skill, BattleUnit caster)
			{
				_prepare(skill,caster);
			}
			// idl interface
			public void Cast(List<EffectData> data,bool isMyTurn = true)
			{
				_cast(data);
			}
			// own class data
			
			protected override void _show_start_effect()
			{
				this._register_animation_event(null,_OnActionCast,null,null);

				_caster.PlaySkillAnimation();
			}
			
			private void _OnActionCast()
			{
				findOtherEffectList();
				// Player-controlled casters use _effectName and the others use _startEffectName;
				// both names are set in the constructor.
				if (_caster.isPlayerCtrlHero)
				{
					_caster.StartCoroutine(_ShowSkill(_effectName));
				}
				else 
				{
					_caster.StartCoroutine(_ShowSkill(_startEffectName));
				}
			}
			
			protected IEnumerator _ShowSkill(string effectName)
			{
				var ac = this.addCheck();
				var eff = _spawn_effect(effectName);
				yield return eff;
				eff.gameObject.transform.position = _caster.transform.position;
				yield return new WaitForSeconds(0.1f); //movie start at 10 frame hitPoint
				// Each hit effect is awaited before its data is applied, so primary hits land in
				// sequence, one spawn at a time.
				foreach(var ed in _myDataList)
				{
					var hitEff = _spawn_effect(_effectedName);
					yield return hitEff;
					hitEff.gameObject.transform.position = ed.hero.mapUnit.leftBottom.anchor;
					_on_hit_data(ed.hero,ed);
					this._on_hit_counter(ed.hero);
					// Each hit effect's removal runs in its own coroutine, so the loop does not
					// wait out the 1-second delay.
					_caster.StartCoroutine(_dispan_effect_delay(hitEff.gameObject,1.0f));
				}
				yield return new WaitForSeconds(0.2f);//movie start at 26 frame screen orgin
				ObjectShakeController.instance.SetShake(Camera.main.transform,0.15f,0.5f);
				foreach(var edo in _otherDataList)
				{
					this._on_hit_data(edo.hero,edo);
					this._on_hit_counter(edo.hero);
				}
				// The main effect is removed as soon as the secondary hits are applied.
				_dispawn_effect(eff.gameObject);
				ac.Release();
			}
			
			/// <summary>
			/// Spawns an effect at pos and waits 0.1 s. It then hits all of _effectDataList at
			/// their anchors through the _on_hit_auto override and removes the effect after
			/// playTimesec.
			/// </summary>
			protected IEnumerator _spawn_effect_override(string effectName,Vector3 pos, float playTimesec)
			{
				var eff = _spawn_effect(effectName);
				yield return eff;
				eff.gameObject.transform.position = pos;
				yield return new WaitForSeconds(0.1f);
				foreach(var ed in _effectDataList)
				{
					_on_hit_auto(ed.hero,ed,ed.hero.mapUnit.leftBottom.anchor,1.0f);
				}
				yield return _dispan_effect_delay(eff.gameObject,playTimesec);
			}
			/// <summary>
			/// Uses ed.hero rather than the hero argument for both the data and the counter call.
			/// The hit effect name is always _effectedName.
			/// </summary>
			protected override void _on_hit_auto(BattleUnit hero,EffectData ed,Vector3 pos,float playSecs)
			{
				_on_hit_data(ed.hero,ed);
				_caster.StartCoroutine(this._spawn_effect_my(_effectedName,pos,playSecs));
				_on_hit_counter(ed.hero);
			}
			
			/// <summary>
			/// Each call shakes the camera 0.15 s after its effect spawns, so several hits give
			/// overlapping shakes.
			/// </summary>
			protected IEnumerator _spawn_effect_my(string effectName,Vector3 pos, float playTimesec)
			{
				var eff = _spawn_effect(effectName);
				yield return eff;
				eff.gameObject.transform.position = pos;
				yield return new WaitForSeconds(0.15f);//movie start at 9  frame hitPoint
				ObjectShakeController.instance.SetShake(Camera.main.transform,0.15f,0.5f);
				yield return _dispan_effect_delay(eff.gameObject,playTimesec);
			}
			// idl interface
			public bool Counter()
			{
				return _counter ();
			}
			// idl interface
			public int CanCastNow()
			{
				return _canCastNow ();
			}
		}
	}
}
