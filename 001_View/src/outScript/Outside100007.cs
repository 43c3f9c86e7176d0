/*
 * Skill that plays "cwjn_xs" at the world origin with the "xianshi" sound and ends the skill at
 * once. Each create call returns a new RealObj.
 */
using System.Collections.Generic;
using core;
using UnityEngine;
using LSharp.skill;
using config;
using util;

namespace outScript
{
    public class Outside100007 : ISkillCreator
    {
        public Outside100007()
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
                _effectName = "cwjn_xs";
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
            /// The effect coroutine runs on the caster and removes the effect 1.5 s after it loads.
            /// The skill has already finished by then, right after the sound starts.
            /// </summary>
            protected override void _show_skill_effect()
            {
                base._show_skill_effect();
                _caster.StartCoroutine(_spawn_effect_auto(_effectName, Vector3.zero, 1.5f));
				SingletonObject<Game>.instance.audioObject.PlaySkill("xianshi");
                _on_skill_finish();
			}
        }
    }
}
