/*
 * Casts a mine-laying skill. CanCastNow scans the attack area itself, and the animation callback
 * runs showHitEffect. That coroutine first waits for the attachment built from CreateMineData to
 * be added to the battle. It then gathers the mine entries and either runs OnMine or plays the
 * dulinmailei sound. Finally, after 0.1 s, it applies _otherDataList.
 */
using System;
using LSharp.skill;
using View;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using config;
using UnityEngine;

namespace outScript
{
	public class Skill100024:ISkillCreator
	{
		public LSharp.skill.ISkill create()
		{
			return new RealObj ();
		}
		public class RealObj:LSkillBase,LSharp.skill.ISkill
		{
			public RealObj()
			{
				_startEffectName=string.Empty;
				_effectedName=string.Empty;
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
				// Returns 2 as soon as any grid in the caster's attack area, offset from its
				// left-bottom index, holds a Monster of either camp or a Hero of the caster's
				// camp. Returns 1 otherwise, including when every grid is null or empty.
				foreach(CoordinateHolder ch in _caster.attackArea.Coordinate)
				{
					var grid = _caster.map.GetGridByDelta (_caster.mapUnit.leftBottom.index,ch.Convert(), _caster.camp);
					if (grid != null && (!grid.empty)) {
						foreach (core.MapUnit mu in grid.units) {
							if (mu.Type == common.battle_unit.unit_type.Monster || mu.Type == common.battle_unit.unit_type.Monster || 
								(mu.Type == common.battle_unit.unit_type.Hero && mu.camp == _caster.camp) || (mu.Type == common.battle_unit.unit_type.Monster && mu.camp == _caster.camp)) {
								return 2;
							}
						}
					}
				}
				return 1;
			}

			protected override void _show_start_effect ()
			{
				Debug.Log ("_show_start_effect endter");
				_register_animation_event (null,_on_cast);
				_caster.PlaySkillAnimation ();
			}

			//动画回调处理
			private void _on_cast()
			{
				_caster.StartCoroutine (showHitEffect());
			}

			private IEnumerator showHitEffect()
			{
				// A new list is built on each cast, so entries from an earlier cast do not carry
				// over.
				_mineDataList = new List<EffectData> ();
				EffectData ed = CreateMineData ();
				if (ed != null) {
					// The attachment is only added when CreateMineData returns an entry, and the
					// coroutine waits for it before sorting the effect data.
					yield return _caster.battle.AddAttachment (_caster.camp, ed.data.delta_assist.unit_data, string.Empty, _caster.team);
				}
				foreach (EffectData ved in _effectDataList) {
					// Keeps entries tagged mine that are not link entries and have no delta_aura.
					if (!ved.data.str_data.Contains ("link") && ved.data.str_data.Contains ("mine") && ved.data.delta_aura==null) {
						_mineDataList.Add (ved);
					}
				}
				if (_mineDataList.Count > 0) {
					OnMine ();
				} else {
					util.SingletonObject<Game>.instance.audioObject.PlaySkill ("dulinmailei");
				}
				yield return new WaitForSeconds (0.1f);
				foreach (EffectData ed2 in _otherDataList) {
					_on_hit_data (ed2.hero, ed2);
				}

			}

			void LSharp.skill.ISkill.AdCast(List<common.adeffect> effs) {
				AdCast (effs);
			}
		}
	}

}
