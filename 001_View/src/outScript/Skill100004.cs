/*
 * Reports the skill castable only when a wounded ally stands in the caster's attack area. On the
 * animation's second event, it picks a visual from the grid offset to the first target. An offset
 * of 1 or 2 on either axis spawns a charge effect and then a directed missile; any other offset
 * plays only the charge effect on the caster. In every branch, each entry of _effectDataList is
 * hit at its hero's position. _effectName is rewritten per cast before the coroutine starts, and
 * both coroutines read _effectDataList[0].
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
	class Skill100004
	{
		public Skill100004()
		{}
		
		public LSharp.skill.ISkill create()
		{
			return new RealObj();
		}
		
		// define the real script obj.
		public class RealObj : LSkillBase, LSharp.skill.ISkill
		{
			
			public RealObj() : base ()
			{
				_startEffectName = "sr01";
				_effectName = "sr02";
				_effectedName = "sr01";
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
				// Walks each coordinate of the attack area, offset from the caster's bottom-left
				// cell and resolved for its camp. Returns 1 at the first same-camp living hero or
				// tower whose hp is below max; an area with no such unit returns 2.
				foreach (var cd in _caster.attackArea.Coordinate){
				    var grid = _caster.map.GetGridByDelta(_caster.mapUnit.leftBottom.index,cd.Convert(),_caster.camp);
					if (grid != null && !grid.empty)
					{
						foreach (var unit in grid.units)
						{
							if (unit.Type == common.battle_unit.unit_type.Hero && unit.camp == _caster.camp &&
								unit.hero.alive && unit.hero.Cur_Property.hp < unit.hero.Max_Property.hp)
							{
								return 1;
							}
							else if (unit.Type == common.battle_unit.unit_type.Tower && unit.camp == _caster.camp
								&& unit.tower.alive && unit.tower.currentProperty.hp < unit.tower.maxProperty.hp)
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
				this._register_animation_event(null,_OnActionCast,null,null);

				_caster.PlaySkillAnimation();
			}
			
			private void _OnActionCast()
			{
				if (_effectDataList.Count > 0)
				{
					var ed = _effectDataList[0];
					// Cell offset between the first target's bottom-left cell and the caster's.
					var delta = ed.hero.mapUnit.leftBottom.realIndex - _caster.mapUnit.leftBottom.realIndex;
					// The test is "either axis equals 1", so an offset of col 1, row 3 counts as
					// near, and col 2, row 0 counts as far. Offsets such as 0,0 or 3,3 fall to the
					// self branch.
					if (Mathf.Abs(delta.col) == 1 || Mathf.Abs(delta.row) == 1)
					{
						_effectName = "sr03"; //贴脸
						_caster.StartCoroutine(_ShowEffect());
					}
					else if (Mathf.Abs(delta.col) == 2 || Mathf.Abs(delta.row) == 2)
					{
						_effectName = "sr02"; //远攻
						_caster.StartCoroutine(_ShowEffect());
					}
					else
					{
						_caster.StartCoroutine(_ShowMySelfEffect()); //给自己吟唱
					}
				}
				else
				{
					Debug.LogError (" siren Skill100004 need a start effect ");
				}
			}
			
			private IEnumerator _ShowEffect()
			{
				var ac = this.addCheck();
				var ed = this._effectDataList[0];
				// Both coroutines spawn the charge effect from _startEffectName.
				var effObj = _spawn_effect(_startEffectName);
				yield return effObj;
				effObj.gameObject.transform.position = _caster.transform.position;
				yield return new WaitForSeconds(0.3f); //吟唱时间
				var asyncOpt = _spawn_effect(_effectName);
				yield return asyncOpt;
				
				var effObjmis = asyncOpt.gameObject;
					
				var dir = ed.hero.transform.position - _caster.transform.position;
				dir.Normalize();
				// Turns the missile's local right axis toward the first target.
				effObjmis.transform.localRotation = Quaternion.FromToRotation(Vector3.right,dir);
				effObjmis.transform.position = _caster.transform.position;
				
				// Hits are applied right after the missile spawns, to every entry rather than only
				// the first.
				foreach (var edl in _effectDataList)
				{
					this._on_hit_auto(edl.hero,edl,edl.hero.transform.position,0.5f);
				}
				
				yield return new WaitForSeconds(0.4f); //摄魂光球打到角色跟晕眩特效的时间
				// The charge effect and the missile are removed together after the wait.
				_dispawn_effect(effObj.gameObject);
				_dispawn_effect(effObjmis);
				ac.Release();
			}
			
			private IEnumerator _ShowMySelfEffect()
			{
				var ac = this.addCheck();
				var ed = this._effectDataList[0];
				var effObj = _spawn_effect(_startEffectName);
				yield return effObj;
				effObj.gameObject.transform.position = _caster.transform.position;
				// Waits for the charge effect's delayed removal before applying any hits.
				yield return _dispan_effect_delay(effObj.gameObject,0.3f); //吟唱时间
				foreach (var edl in _effectDataList)
				{
					this._on_hit_auto(edl.hero,edl,edl.hero.transform.position,0.5f);
				}
				ac.Release();
			}
		}
	}
}
