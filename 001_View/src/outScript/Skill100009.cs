/*
 * On the second animation event, spawns a cast effect at the caster's skill point (variant chosen
 * by player control) and shakes the camera. Hits then apply to primary entries first and secondary
 * entries one frame later. A primary entry for the caster itself with non-negative hp data gets
 * the tmpName effect; every other hit gets tmpedName. A _spawn_effect overload that takes position
 * and duration wraps the base spawn and removes the effect after the hits.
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
	public class Skill100009 : LSharp.skill.ISkillCreator
	{
		public Skill100009()
		{}
		
		public LSharp.skill.ISkill create()
		{
			return new RealObj();
		}
		
		// define the real script obj.
		public new class RealObj : LSkillBase, LSharp.skill.ISkill
		{
			/// <summary>
			/// Effect for the caster's own entry when its hp value is zero or more.
			/// </summary>
			string tmpName = "buff01_jiaxue";
			string tmpedName = "hit02";
			public RealObj() : base ()
			{
				_startEffectName = "ydn_front";
				_effectedName = "hit02";
				_effectName   = "ydn_back";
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
			// own class data
			
			protected override void _show_start_effect()
			{
				Debug.Log ("_show_start_effect endter");
				_register_animation_event(null,this._on_cast,null,null);

				_caster.PlaySkillAnimation();
			}
			
			private void _on_cast()
			{
				if (_caster.isPlayerCtrlHero)
				{
					// The shake below starts as soon as this coroutine is started, before the
					// effect has loaded.
					_caster.StartCoroutine(_spawn_effect(_effectName,_caster.skillPoint.position,0.7f));
				}
				else 
				{
					_caster.StartCoroutine(_spawn_effect(_startEffectName,_caster.skillPoint.position,0.7f));
				}
				ObjectShakeController.instance.SetShake(Camera.main.transform,0.15f,0.5f);
				
			}
			
			protected IEnumerator _spawn_effect(string effectName,Vector3 pos, float playTimesec)
			{
				var ac = this.addCheck();
				var eff = _spawn_effect(effectName);
				yield return eff;
				eff.gameObject.transform.position = pos;
				// Hits run between spawn and the delayed removal, so the effect lasts playTimesec
				// after the last secondary hit.
				yield return _dual_my_hit();
				yield return _dispan_effect_delay(eff.gameObject,playTimesec);
				ac.Release();
			}
			
			private IEnumerator _dual_my_hit()
			{
				for (int i=0; i<_myDataList.Count; i++)
				{
					var ed = _myDataList[i];
					// For example, an hp of 0 or 25 on the caster's own entry picks tmpName, while
					// -10, or any other hero, picks tmpedName.
					if (ed.hero.UID == _caster.UID && ed.data.skill_delta_hero.current_property.hp >= 0)
						this._on_hit_auto(ed.hero,ed,tmpName,0.5f);
					else
						this._on_hit_auto(ed.hero,ed,tmpedName,0.5f);
				}
				// One-frame gap between the primary and secondary hits.
				yield return 0;
				for (int i=0; i<_otherDataList.Count; i++)
				{
					var edj = _otherDataList[i];
					this._on_hit_auto(edj.hero,edj,tmpedName,0.5f);
				}
			}

			/// <summary>
			/// Overload that takes an explicit effect name. It places the effect at hero.hitPoint
			/// when set, and at the hero's transform position otherwise.
			/// </summary>
			protected void _on_hit_auto(BattleUnit hero,EffectData ed,string effectedName,float playSecs)
			{
				_on_hit_data(hero,ed);
				Vector3 pos=(hero.transform.position);
				if (hero.hitPoint != null)
				{
					pos = hero.hitPoint.position;
				}
				_caster.StartCoroutine(this._spawn_effect_auto(effectedName,pos,playSecs));
				_on_hit_counter(hero);
			}
		}
	}
}
