/*
 * Skill with no visual of its own: Cast stores the entries, runs the base effect for non-player
 * casters and ends the skill straight away. Each create call returns a new RealObj.
 */
using System.Collections.Generic;
using core;
using UnityEngine;
using LSharp.skill;
using config;

namespace outScript
{
    public class Outside100002 : ISkillCreator
    {
        public Outside100002()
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
            
            /// <summary>
            /// The finish is synchronous, so the skill completes before the base effect's coroutine
            /// has taken its effect away.
            /// </summary>
            protected override void _show_skill_effect()
            {
                base._show_skill_effect();
                _on_skill_finish();
            }
        }
    }
}
