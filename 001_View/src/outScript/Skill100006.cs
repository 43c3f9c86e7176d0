/*
 * Gates the cast on wounded allies and plays the visual on the first animation event. CanCastNow
 * returns 1 when a same-camp hero in the caster's attack area has hp below max, and 2 otherwise.
 * The cast plays a start effect at the caster's feet for 1.5 s, removes it, and then applies each
 * entry of _effectDataList with a hit effect.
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
	public class Skill100006 : ISkillCreator
	{
		public Skill100006()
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
				_startEffectName = "xifu_1";
				_effectName   = string.Empty ;
				_effectedName = "buff01_jiaxue";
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
				foreach (var cd in _caster.attackArea.Coordinate){
				    var grid = _caster.map.GetGridByDelta(_caster.mapUnit.leftBottom.index,cd.Convert(),_caster.camp);
					if (grid != null && !grid.empty)
					{
						foreach (var unit in grid.units)
						{
							// Only unit type, camp and hp are tested here; towers are not
							// considered.
							if (unit.Type == common.battle_unit.unit_type.Hero && unit.camp == _caster.camp &&
								unit.hero.Cur_Property.hp < unit.hero.Max_Property.hp)
							{
								return 1;
							}
						}
					}
				}
				
				return 2;
			}
			// own class data
			
			protected override void _show_start_effect()
			{
				// _OnActionCast goes in the first callback slot, so it runs on the animation's
				// first event.
				_register_animation_event(_OnActionCast,null,null,null);
				_caster.PlaySkillAnimation();
			}
			
			private void _OnActionCast()
			{
				Debug.Log ("Skill100028 _OnActionCast "+_effectDataList.Count);
				// With no effect data, nothing is shown and no hits are applied.
				if (_effectDataList.Count > 0)
				{
					_caster.StartCoroutine(_ShowMyEffect());
				}
			}
			private IEnumerator _ShowMyEffect()
			{
				var ac = this.addCheck();
				var effobj = this._spawn_effect(_startEffectName);
				yield return effobj;
				effobj.gameObject.transform.position = _caster.footPoint.position;
				// Hits wait until the start effect has played for 1.5 s and been removed.
				yield return new WaitForSeconds(1.5f);
				_dispawn_effect(effobj.gameObject);
				foreach(var edl in _effectDataList)
				{
					// Each hit effect is shown at the hero's transform position for 1 second.
					_on_hit_auto(edl.hero,edl,edl.hero.transform.position,1.0f);
				}
				ac.Release();
			}
		}
	}
}
