/*
 * Skill that moves each affected unit to a new cell. Every entry whose delta carries unit data
 * gets its own coroutine. That coroutine shrinks and spins the unit under one pooled effect, hides
 * it and places it on the new row and column. It then shows a second effect there and spins the
 * unit back to full size. A counter of running coroutines, shared by all of them, lets the last
 * one apply after-move buffs and mark the single check ready, which finishes the skill.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using core;
using UnityEngine;
using LSharp.skill;
using config;
using View;
using Hashtable =  System.Collections.Hashtable;
using Object = UnityEngine.Object;
using util;

namespace outScript
{
    public class Outside100005 : ISkillCreator
    {
        public Outside100005()
        {
            
        }
        
        public ISkill create()
        {
            return new RealObj();
        }
        
        public class RealObj : LSkillOutsideBase, ISkill
        {
			/// <summary>
			/// Effect shown at the destination cell; _effectName is the one shown at the start
			/// cell.
			/// </summary>
			private String _effectedName = "heidong02";
			/// <summary>
			/// Number of move coroutines still running; set to zero on each show before any
			/// coroutine starts.
			/// </summary>
			private int _pendingMoves = 0;
            public RealObj():base()
            {
                _effectName = "heidong01";
            }            
            
            public void Prepare(core.Skill skill, BattleUnit caster)
            {
                _prepare(skill, caster);
            }
            
            public void Cast(List<EffectData> data, bool isMyTurn = true)
            {
                _cast(data, isMyTurn);
            }
            
            public bool Counter()
            {
                return _counter();
            }
            
            public int CanCastNow()
            {
                return _canCastNow();
            }

            protected override void _show_skill_effect()
            {
                base._show_skill_effect();
				findOtherEffectList ();
				// There is one check but one coroutine per moved unit; only the last unit to
				// finish calls ready, so the skill ends after every unit is done.
				_skill_state_check.add_check (_effectName);
				_pendingMoves = 0;
				for (int i = 0; i < _effectDataList.Count; i++)
				{
					EffectData ed = _effectDataList[i];
					// Entries missing data, delta or unit data get no coroutine and are not
					// counted.
					if (ed.data != null && ed.data.skill_delta_hero != null && ed.data.skill_delta_hero.unit_data != null)
					{
						_pendingMoves++;
						_caster.StartCoroutine(show_xuanfeng(ed));
					}
				}
            }
			/// <summary>
			/// Per unit this takes an effect load, 0.2 s, a 1 s shrink, 0.2 s, another load, 0.2 s
			/// and a 1 s grow: about 2.6 s plus loading.
			/// </summary>
			protected IEnumerator show_xuanfeng(EffectData ed)
			{
				float duration = 1; //持续时间
				float circleTimes = 2.5f; //1秒旋转圈数
				// Scale and rotation are read when the coroutine starts, so the unit returns to
				// what it had before the cast.
				Vector3 beginScal = ed.hero.transform.localScale;
				Vector3 endScale = new Vector3 ();
				endScale.x = 0.2f;
				endScale.y = 0.2f;
				endScale.z = 1f;
				Quaternion beginRotation = ed.hero.transform.localRotation; //初始现在的旋转值
				float k = 0;
				ObjectPoolOperation asyncOpt = _spawn_effect (_effectName);
				yield return asyncOpt;
				GameObject eff = asyncOpt.gameObject;
				eff.transform.position = ed.hero.transform.position;

                SingletonObject<Game>.instance.audioObject.PlaySkill("heidong");
				yield return new WaitForSeconds (0.2f);
				float beginTime = Time.time;
				k = 0;
				// k is the elapsed share of duration and can pass 1 on the last frame. Both Lerps
				// clamp it, so the unit ends at 0.2 by 0.2 scale and 900 degrees (2.5 turns); at k
				// = 0.5 the angle is 450.
				while (k <= 1) {
					k = (Time.time - beginTime) / duration;
					ed.hero.transform.localScale = Vector3.Lerp (beginScal, endScale, k);
					float angle = Mathf.Lerp (0, circleTimes * 360, k);
					ed.hero.transform.localRotation = Quaternion.AngleAxis (angle, Vector3.forward);
					yield return 0;
				}
				ed.hero.ShowViewOnMap (false);
				_dispawn_effect (eff);
				yield return new WaitForSeconds (0.2f);
				// PlaceTo moves the unit while it is hidden, using the row and column from the
				// entry's unit data.
				common.battle_unit unitData = ed.data.skill_delta_hero.unit_data;
					core.Index to = new Index ();
					to.row = unitData.index_r;
					to.col = unitData.index_c;
					ed.hero.moveUnit.PlaceTo (to);
					asyncOpt = _spawn_effect (_effectedName);
					yield return asyncOpt;
					eff = asyncOpt.gameObject;
					eff.transform.position = ed.hero.transform.position;
					yield return new WaitForSeconds (0.2f);
					ed.hero.ShowViewOnMap (true);

				beginTime = Time.time;
				k = 0;
				// The first loop in reverse: scale goes from the small size back to beginScal and
				// the angle from 900 down to 0.
				while (k <= 1) 
				{
					k = (Time.time - beginTime) / duration;
					ed.hero.transform.localScale = Vector3.Lerp (endScale, beginScal, k);
					float angle = Mathf.Lerp (circleTimes * 360, 0, k);
					ed.hero.transform.localRotation = Quaternion.AngleAxis (angle, Vector3.forward);
					yield return 0;
				}
				// At its end the loop leaves a zero rotation about the forward axis, so the saved
				// start rotation is put back.
				ed.hero.transform.localRotation = beginRotation;
				_dispawn_effect (eff);
				ed.hero.battle.myTeam.TryShowOptable ();

				// After-move buffs are applied for every entry, once, by the last unit to finish.
				_pendingMoves--;
				if (_pendingMoves == 0)
				{
					foreach (EffectData ef in _effectDataList)
					{
						if(ef.data.buff_delta_data != null && ef.data.buff_delta_data.Count > 0)
							ef.hero.buffComponent.AfterMove(ef.hero.isPlayerCtrlHero, ef.data);
					}
					_skill_state_check.ready (_effectName);
				}
					
			}
        }
    }
}
