/*
 * Hits targets in rings around the caster. On the first animation event, it plays a start effect
 * chosen by player control, waits 1.2 s, and splits _myDataList into units standing in cells with
 * |col| or |row| equal to 1 (inner ring) or 2 (outer ring). The inner ring is hit when the hit
 * effect spawns, the outer ring 0.3 s later, and _otherDataList only after the effect is removed.
 * The _on_hit override applies only hit data and counter handling.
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
	public class Skill100007 : LSharp.skill.ISkillCreator
	{
		public Skill100007()
		{}
		
		public LSharp.skill.ISkill create()
		{
			return new RealObj();
		}
		
		// define the real script obj.
		public new class RealObj : LSkillBase, LSharp.skill.ISkill
		{
			/// <summary>
			/// Holds the hit effect spawned in show_on_hit_grid until its delayed removal.
			/// </summary>
			private GameObject eff;
			/// <summary>
			/// Inner-ring entries, rebuilt on every cast.
			/// </summary>
			private List<EffectData> tmpList = new List<EffectData>();
			/// <summary>
			/// Outer-ring entries; any entry also in the inner ring is removed.
			/// </summary>
			private List<EffectData> tmpList2 = new List<EffectData>();

			public RealObj() : base ()
			{
				_startEffectName = "bsdjn_back";
				_effectedName = "bsdjn01";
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
				_register_animation_event(_show_effect,null,null,null);

				_caster.PlaySkillAnimation();
			}
			
			private void _show_effect()
			{
				_caster.StartCoroutine(effect_on_cast());
			}
			private IEnumerator  effect_on_cast()
			{
				var ac = this.addCheck();
				// Replaces the constructor's name on each cast: non-player casters get the front
				// variant.
				_startEffectName = !_caster.isPlayerCtrlHero ? "bsdjn_front" : "bsdjn_back";
				var startEffectObj = _spawn_effect(_startEffectName);
				yield return startEffectObj;
				var startEffect = startEffectObj.gameObject;
				startEffect.transform.position = _caster.transform.position;
				yield return new WaitForSeconds(1.2f);//delta 20 frame
				// The start effect stays up until all ring hits finish, and is removed only
				// afterwards.
				yield return _on_cast();
				_dispawn_effect(startEffect);
				ac.Release();
			}

			private IEnumerator _on_cast()
			{
				this.findOtherEffectList();
				// Both lists are rebuilt from _myDataList after findOtherEffectList runs.
				tmpList = select_show_effect(1);
				tmpList2 = select_show_effect(2);
				tmpList2.RemoveAll(ed => tmpList.Contains(ed));
				ObjectShakeController.instance.SetShake(Camera.main.transform,0.15f,0.5f);
				yield return show_on_hit_grid(0.3f);
				
			}

			protected IEnumerator show_on_hit_grid(float delaySecs)
			{
				var asyncOpt = _spawn_effect(_effectedName);
				yield return asyncOpt;
				eff = asyncOpt.gameObject;
				eff.transform.position = _caster.transform.position;
				_onHit_list(tmpList);
				yield return new WaitForSeconds(delaySecs);
				_onHit_list(tmpList2);
				// _otherDataList is hit only after the hit effect's 1-second delayed removal has
				// finished.
				yield return _dispan_effect_delay(eff,1.0f);
				_onHit_list(_otherDataList);
			}

		    /// <summary>
		    /// Collects entries of _myDataList whose living hero has the same UID as a unit in a
		    /// matching ring cell. An entry is added once for each match, so a unit found in two
		    /// matching cells appears twice.
		    /// </summary>
		    private List<EffectData> select_show_effect(int num)
			{
				var effectedList = new List<EffectData>();
				foreach (var cd in _caster.attackArea.Coordinate)
				{
					// A cell with |col|=1 and |row|=2 matches both rings; the caller keeps a unit
					// there in the inner ring only.
					if(Mathf.Abs(cd.col) == num || Mathf.Abs(cd.row) == num)
					{
						// Resolves the coordinate as an offset from the caster's bottom-left cell
						// for its camp; null or empty cells are skipped.
						var grid = _caster.map.GetGridByDelta(_caster.mapUnit.leftBottom.index,cd.Convert(),_caster.camp);
						if (grid != null && !grid.empty)
						{
							foreach (var unit in grid.units)
							{
								for(int i = 0 ;i < _myDataList.Count;i++)
								{
									var edh = _myDataList[i];
									if(edh.hero.alive && edh.hero.UID == unit.UID)
									{
										effectedList.Add(edh);
									}
								}
							}
						}
						
					}
				}
				return effectedList;
			}
			
			private void _onHit_list(List<EffectData> datalist)
			{
				foreach(var ed in datalist)
				{
					_on_hit(ed.hero , ed);
				}
			}

			/// <summary>
			/// Applies only hit data and counter handling; no effect is spawned here.
			/// </summary>
			protected override void _on_hit(BattleUnit hero,EffectData ed)
			{
				_on_hit_data(hero,ed);
				_on_hit_counter(hero);
			}
		}
	}
}
