/*
 * Base for skill presentation scripts. A subclass's Cast calls _cast, which stores the effect
 * entries, resets the shared state check and runs the virtual _show_skill_effect. Overrides of
 * that method spawn pooled effects through the battle service and run coroutines on the caster or
 * on the Game singleton. _prepare has to run before _cast, because the show step reads _caster and
 * finishing calls _skill.Finished. A skill ends either by calling _on_skill_finish directly or
 * through the state check, whose ready function is that same method.
 */
using System;
using System.Collections;
using core;
using config;
using UnityEngine;
using System.Collections.Generic;
using LSharp.skill;
using View;
using Hashtable =  System.Collections.Hashtable;
using LSharp.buff;
using common;
using util;

namespace outScript
{
    public class LSkillOutsideBase
    {
		protected string _commonEffectName = "cwjn_sf";
        protected core.Skill _skill;
        protected Transform _transform;
        protected BattleUnit _caster;
        protected List<BattleUnit> _targets;
        protected List<Index> _attackArea;
        protected List<EffectData> _effectDataList;
		protected List<EffectData> _myDataList;
		protected List<EffectData> _otherDataList;
        protected String _effectName;
        protected bool _hasSkillAction;
        protected bool _isMyTurn;
        protected EffectData _counterData;
        protected EffectData _enemyBuffChangeData;
		protected bool isFinished;
		protected util.mult_state_check _skill_state_check;

        /// <summary>
        /// Registers _on_skill_finish as the state check's ready function, so subclasses that add
        /// checks have the skill finished through it.
        /// </summary>
        public LSkillOutsideBase()
        {
            _attackArea = new List<Index>();
			_skill_state_check = new util.mult_state_check();
            _targets = new List<BattleUnit>();
			_skill_state_check.set_ready_fun(_on_skill_finish);

        }

        public virtual void AdCast(List<adeffect> effs)
        {
        }

		/// <summary>
		/// The caller keeps the returned object and releases it when its work is done, as
		/// Outside100006 does in its move callback.
		/// </summary>
		protected util.mult_state_check.CheckObj addCheck()
		{
			return _skill_state_check.create_check_obj();
		}

        protected void _prepare(core.Skill skill, BattleUnit caster)
        {
            _skill = skill;
            _transform = skill.transform;
            _caster = caster;
        }

		/// <summary>
		/// Needs _effectDataList set by _cast. Entries with no "link" in str_data and no delta_aura
		/// go to _myDataList, and entries with "link" and no delta_aura go to _otherDataList.
		/// Entries with a delta_aura go to neither list.
		/// </summary>
		protected void findOtherEffectList()
		{
			_myDataList = new List<EffectData>();
			_otherDataList = new List<EffectData>();
			foreach (var ed in _effectDataList)
			{
				if(!ed.data.str_data.Contains("link") && ed.data.delta_aura == null)
				{
					_myDataList.Add (ed);
					continue;
				}
				if(ed.data.delta_aura == null)
				{
					_otherDataList.Add(ed);
					continue;
				}
			}
		}

		/// <summary>
		/// The list and the reset check must be in place before _show_skill_effect, because
		/// overrides read _effectDataList and add checks to the same object.
		/// </summary>
		protected void _cast(List<EffectData> effectDataList, bool isMyTurn = true)
        {
            _isMyTurn = isMyTurn;
			isFinished = false;
            _effectDataList = effectDataList;
			_skill_state_check.reset ();
            _show_skill_effect();
        }

		protected int _canCastNow()
		{
			return 0;
		}



        /// <summary>
        /// Only for units not under player control: the shared "cwjn_sf" effect plays for two
        /// seconds at the battle page's current skill object.
        /// </summary>
        protected virtual void _show_skill_effect()
        {
			if(!_caster.isPlayerCtrlHero)
			{
				var nextRoundSkill = View.BattlePVEPage.instance.GetCurrSkillObject();
				SingletonObject<Game>.instance.StartCoroutine(_spaw_effect_autoWithWorld(_commonEffectName, nextRoundSkill.transform.position, 2.0f));
			}
        }
        
        IEnumerator _spaw_effect_autoWithWorld(String effectName, Vector3 pos, float delaySecs)
        {
            ObjectPoolOperation eff = _spawn_effect(effectName);
            yield return eff;
			// The effect is placed at the given world position, whatever the pooled object's start position.
			eff.gameObject.transform.position = pos;
			yield return _dispan_effect_delay(eff.gameObject, delaySecs);
        }

        /// <summary>
        /// Damage data is applied first. The hit effect goes to hitPoint when the unit has one,
        /// else to its transform position.
        /// </summary>
        protected virtual void _on_hit(BattleUnit hero, EffectData ed)
        {
            _on_hit_data(hero, ed);
            Vector3 worldEffectPoint = hero.transform.position;
            if (hero.hitPoint != null)
            {
                worldEffectPoint = hero.hitPoint.position;
            }
            _on_hit_effect(worldEffectPoint);
        }


        protected void _on_hit_data(BattleUnit hero, EffectData ed)
        {
			hero.OnHurt(ed.data.skill_delta_hero, ed.data.buff_delta_data,DamageType.PuTong);
        }

        protected virtual void _on_hit_effect(Vector3 position)
        {
        }

		protected void _on_skill_finish()
        {
			_skill.Finished();
		}

        protected virtual bool _counter()
        {
            return false;
        }
        
        /// <summary>
        /// Callers yield the returned operation before they read its gameObject.
        /// </summary>
        protected ObjectPoolOperation _spawn_effect(String effectName, bool check = false)
        {
			return SingletonObject<Game>.instance.battleService.CreateEffectAsync(effectName);
        }
        
        protected IEnumerator _spawn_effect_auto(String effectName, Vector3 pos, float delaySecs)
        {
            ObjectPoolOperation eff = _spawn_effect(effectName);
            yield return eff;
            eff.gameObject.transform.position = pos;
            yield return _dispan_effect_delay(eff.gameObject, delaySecs);
        }
        
        protected void _dispawn_effect(GameObject eff)
        {
            SingletonObject<Game>.instance.battleService.RemoveEffect(eff.transform);
        }
        
        /// <summary>
        /// Waits delaySecs of scaled game time, then hands the effect back to the battle service.
        /// </summary>
        protected IEnumerator _dispan_effect_delay(GameObject eff, float delaySecs)
        {
            yield return new WaitForSeconds(delaySecs);
            _dispawn_effect(eff);
        }
        
    }
}
