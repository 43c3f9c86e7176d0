/*
 * Skill that plays "cwjn_jili_03" at the world origin for two seconds, once per effect entry. One
 * check under the effect name is added before the coroutines start. Each coroutine calls ready on
 * it after its effect is gone, and the base ready function then finishes the skill.
 */
using System.Collections;
using System.Collections.Generic;
using core;
using UnityEngine;
using LSharp.skill;
using config;
using View;

namespace outScript
{
    public class Outside100008 : ISkillCreator
    {
        public Outside100008()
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
                _effectName = "cwjn_jili_03";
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
				_skill_state_check.add_check (_effectName);
				for(int i = 0; i < _effectDataList.Count; i++)
				{
					EffectData ed = _effectDataList[i];
					_caster.StartCoroutine (show_jili (ed));
				}
            }

			/// <summary>
			/// One copy per call, so three entries put three overlapping effects at the origin.
			/// </summary>
			protected IEnumerator show_jili(EffectData ed)
			{
				ObjectPoolOperation asyncOpt = _spawn_effect (_effectName);
				yield return asyncOpt;
				GameObject eff = asyncOpt.gameObject;
				eff.transform.position = Vector3.zero;
				// Yielding the nested coroutine waits out both the two seconds and the removal
				// before ready is called.
				yield return _dispan_effect_delay(eff, 2f);
				_skill_state_check.ready (_effectName);
			}
        }
    }
}
