/*
 * Skill that pushes one unit to a new cell. It takes the first _myDataList entry and picks the
 * back or front push effect by whether that unit shares the caster's camp. It applies damage to
 * each _otherDataList entry and moves the unit while a coroutine keeps the effect at its foot
 * point. The move callback runs after-move buffs, stops the tracking through follow and releases
 * the check taken at the start.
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
using common;
using util;

namespace outScript
{
    public class Outside100006 : ISkillCreator
    {
        public Outside100006()
        {
            
        }
        
        public ISkill create()
        {
            return new RealObj();
        }
        
        public class RealObj : LSkillOutsideBase, ISkill
        {        
			/// <summary>
			/// Set in the move callback to end flowHeroMove, which then returns the effect to the
			/// pool.
			/// </summary>
			private bool follow = false;
			/// <summary>
			/// Spawned in _show, then moved and removed by flowHeroMove.
			/// </summary>
			private GameObject eff;
            public RealObj():base()
            {
                _effectName = "cwjn_tuijin_front";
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

			/// <summary>
			/// Runs each frame on the moved unit, so the effect stays at the unit's foot point for
			/// the whole move.
			/// </summary>
			protected IEnumerator flowHeroMove()
			{
				EffectData ed = _myDataList[0];
				while (!follow)
				{
					eff.transform.position = ed.hero.footPoint.position;
					yield return 0;
				}
				_dispawn_effect (eff);
			}

			IEnumerator _show()
			{
				var ac = addCheck ();
				findOtherEffectList ();
				int count = _myDataList.Count;
				// Needs at least one entry in _myDataList; only this first entry is moved.
				EffectData ed = _myDataList [0];
				common.battle_unit unitData = ed.data.skill_delta_hero.unit_data;
				Index to = new Index ();
				to.row = unitData.index_r;
				to.col = unitData.index_c;
				// The chosen name is stored in _effectName and replaces the constructor value for
				// this cast.
				if (ed.hero.camp == _caster.camp)
				{
					_effectName = "cwjn_tuijin_back";
				}else
				{
					_effectName = "cwjn_tuijin_front";
				}
				ObjectPoolOperation asyncOpt = _spawn_effect(_effectName);
				yield return asyncOpt;
				eff = asyncOpt.gameObject;
				eff.transform.position = ed.hero.footPoint.position;
                SingletonObject<Game>.instance.audioObject.PlaySkill("tuijin");

				// Reset before tracking starts, because a true value left from an earlier cast
				// would end the tracking at once.
				follow = false;
				foreach (EffectData eo in _otherDataList)
				{
					eo.hero.OnHurt(eo.data.skill_delta_hero,eo.data.buff_delta_data,DamageType.PuTong);
				}
				ed.hero.StartCoroutine (flowHeroMove ());

				ed.hero.moveUnit.MoveToFlatSameTimeWraper (to, () => {
					ed.hero.team.TryShowOptable ();
					// After-move buffs run only when more than one entry came in, and each is
					// applied on its own entry's unit component.
					if(_effectDataList.Count > 1)
					{
						foreach(EffectData ef in _myDataList)
						{
							if(ef.data.buff_delta_data.Count > 0)
								ef.hero.buffComponent.AfterMove(ef.hero.isPlayerCtrlHero, ef.data);
						}
					}
					follow = true;
					ac.Release();
				});
			}

            protected override void _show_skill_effect()
            {
                base._show_skill_effect();
                // _show is a coroutine because it must wait for the effect to load, so it runs on
                // the Game singleton.
                SingletonObject<Game>.instance.StartCoroutine(_show());
            }
        }
    }
}
