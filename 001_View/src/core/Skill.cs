/*
 * Wraps a skill script object, looked up by class name from the game's lsharp object, and binds it
 * to the BattleHero on the same GameObject. Awake caches that hero and leaves the state INVALID.
 * Init must run before Cast, AdCast, CanCastNow or Counter, because until then the script object
 * is null. Cast and AdCast store a completion callback, set CASTING and hand the effect data to
 * the script. The script is expected to call Finished, which returns the state to INITIALED and
 * runs the callback once.
 */
using UnityEngine;
using LSharp.skill;
using System.Collections.Generic;
using util;
using slg_message;

namespace core
{
    public class Skill : UnityEngine.MonoBehaviour
    {
        //脚本文件名
        public string skillClassName;

        //脚本里的对象，在脚本文件重载后会自动刷新
        private LSharp.skill.ISkill _skillScriptObj;

        //施放这个技能的英雄
        private BattleHero _caster;

        //施法动作完成后执行的动作
        private functional _finished;

        /// <summary>
        /// INVALID until Init has run, INITIALED after Init or Finished, and CASTING from Cast or
        /// AdCast until Finished.
        /// </summary>
        protected enum State
        {
            INVALID,
            INITIALED,
            CASTING
        }

        //当前技能状态
        private State _state;

        private void Awake()
        {
            _state = State.INVALID;
            _caster = GetComponent<BattleHero>();

        }

        // Use this for initialization
        void Start()
        {

        }

        //一定要在英雄脚本里调用一次
        public void Init()
        {
            // Uses the caster cached in Awake, so this component must sit on the same GameObject
            // as a BattleHero; otherwise the caster passed on is null.
            Init(skillClassName, _caster);
        }

        public void Init(string className, BattleHero caster)
        {
            skillClassName = className;
            LSharp.skill.ISkill lsharpSkillObj = SingletonObject<Game>.instance.lsharpObject.GetSkillObj(skillClassName);
            // The reference changes only when the lookup returns a different object, but Prepare
            // runs either way, so calling Init again rebinds the script to this skill and caster.
            if (_skillScriptObj != lsharpSkillObj)
            {
                _skillScriptObj = lsharpSkillObj;
            }
            _skillScriptObj.Prepare(this, caster);
            _state = State.INITIALED;
        }

        public void Cast(List<EffectData> skillData, functional finished)
        {
            _state = State.CASTING;
            _finished = finished;
            _skillScriptObj.Cast(skillData, true);
            
            //方便调试  施放技能
            DebugInfo.instance.Log(" cast skill " + skillClassName);

        }

        public void AdCast(List<common.adeffect> skillData, functional finished)
        {
            _state = State.CASTING;
            _finished = finished;
            _skillScriptObj.AdCast(skillData);

            //方便调试  施放技能
            DebugInfo.instance.Log(" cast skill " + skillClassName);
        }

        public void Finished()
        {
            _state = State.INITIALED;
            if (null != _finished)
            {
                _finished();
                // Cleared after the call, so a repeated Finished only resets the state and does
                // not run the same callback twice.
                _finished = null;
            }
        }


        public emCanCast CanCastNow()
        {
            // Converts the script's raw result into the emCanCast enum.
            return (emCanCast)_skillScriptObj.CanCastNow();
        }

        public bool Counter()
        {
            return _skillScriptObj.Counter();
        }
    }
}
