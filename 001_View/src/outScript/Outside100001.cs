/*
 * Skill whose Cast shows the base effect and ends at once, and whose AdCast first adds a buff to
 * one target unit. create builds a new RealObj on each call, so casts share no state.
 */
using System.Collections.Generic;
using core;
using UnityEngine;
using LSharp.skill;
using config;
using View;
using util;
using common;

namespace outScript
{
    public class Outside100001 : ISkillCreator
    {
        public Outside100001()
        {
            
        }
        
        public ISkill create()
        {
            return new RealObj();
        }
        
        public class RealObj : LSkillOutsideBase, ISkill
        {
            public RealObj():base()
            {
                _effectName = string.Empty;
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
                _on_skill_finish();
            }

			/// <summary>
			/// Needs a non-empty list, and only the first entry is used.
			/// </summary>
			public override void AdCast (List<adeffect> effs)
			{
				_HandleEffect (effs [0]);
			}

			/// <summary>
			/// The target is looked up by its hero ID as text. If no unit is found, the buff is
			/// skipped but the effect and finish still run. Calling the base show, not the
			/// override, keeps the finish to a single call.
			/// </summary>
			void _HandleEffect(adeffect eff)
			{
				BattleHero hero = _caster.battle.GetBattleHeroForLSharp (eff.target.heroID.ToString ());
				if(hero != null)	
					hero.buffMgr.AddBuff (eff.result.buffID);
				base._show_skill_effect ();
				_on_skill_finish ();
			}
        }
    }
}
