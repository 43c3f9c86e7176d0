/*
 * Relays animation event points (skill action, cast, hit, finish, effect audio) to handlers that
 * gameplay code registers, and schedules the configured timers with TimerManager. Each handler is
 * a multicast delegate seeded with an empty lambda, so any event can fire whether or not anyone
 * registered. Finishing runs the finish handlers, clears the four combat handlers but keeps the
 * audio one, and then may return the effect to the effect pool. The pooled object is either this
 * transform or its parent, chosen by IsOnTopLevel. Timers are scheduled on Start and again on
 * every later enable.
 */
using UnityEngine;
using util;
using UnityEngine.Events;

namespace View
{
    public class AnimServiceBase : MonoBehaviour
    {
        /// <summary>
        /// 用于标示该结点是否是顶级特效
        /// </summary>
        public bool IsOnTopLevel = false;

        #region 定时器
        /// <summary>
        /// Serializable so timer entries can be edited as array elements in the inspector; each
        /// entry pairs a delay with the UnityEvent handed to TimerManager.SetTimer.
        /// </summary>
        [System.Serializable]
        public class Timer
        {
            public float time;
            public UnityEvent callback;

            public Timer(UnityEvent callback, float time)
            {
                this.callback = callback;
                this.time = time;
            }
        }
        /// <summary>
        /// 用于提供动画中的定时器
        /// </summary>
        public Timer[] timers;
        #endregion

        #region 事件回调
        /// <summary>
        /// 动画结束
        /// </summary>
        public event functional OnFinishedEvent { add { finishedHandler += value; } remove { finishedHandler -= value; } }
        /// <summary>
        /// Seeded with an empty lambda so that invoking needs no null check; UnregisterAll restores
        /// exactly this state.
        /// </summary>
        private functional finishedHandler = () => { };
        public event functional OnSkillActionEvent { add { skillActionHandler += value; } remove { skillActionHandler -= value; } }
        private functional skillActionHandler = () => { };
        /// <summary>
        /// 施法动画时间点
        /// </summary>
        public event functional OnCastEvent { add { castHandler += value; } remove { castHandler -= value; } }
        private functional castHandler = () => { };

        /// <summary>
        /// 播放效果点方式
        /// </summary>
        public event functional OnHitEvent { add { hitHandler += value; } remove { hitHandler -= value; } }
        private functional hitHandler = () => { };

        /// <summary>
        /// 播放声音效果
        /// </summary>
        public event functional<string> OnEffectAudio { add { effectAudioHandler += value; } remove { effectAudioHandler -= value; } }
        /// <summary>
        /// UnregisterAll never clears this handler, so audio subscribers stay attached after a
        /// finish.
        /// </summary>
        private functional<string> effectAudioHandler = (string clip) => { };

        /// <summary>
        /// 添加事件处理的方法
        /// </summary>
        /// <param name="onSkillAction"></param>
        /// <param name="onCast"></param>
        /// <param name="onHit"></param>
        /// <param name="onFinish"></param>
        public virtual void Register(functional onSkillAction, functional onCast, functional onHit, functional onFinish)
        {
            // Handlers are added, not replaced, so calling Register twice before a finish makes
            // each callback run twice per event.
            RegisterOnSkillAction(onSkillAction);
            RegisterOnCast(onCast);
            RegisterOnHit(onHit);
            RegisterOnFinished(onFinish);
        }

        protected void RegisterOnSkillAction(functional onSkillAction)
        {
            skillActionHandler += onSkillAction;
        }

        protected void RegisterOnCast(functional onCast)
        {
            castHandler += onCast;
        }

        protected void RegisterOnHit(functional onHit)
        {
            hitHandler += onHit;
        }

        protected void RegisterOnFinished(functional onFinished)
        {
            finishedHandler += onFinished;
        } 
        #endregion

        #region 事件调用支持
        /// <summary>
        /// These public wrappers only invoke the current handler chain; whatever fires the
        /// animation events calls them by name.
        /// </summary>
        public void _OnSkillAction()
        {
            skillActionHandler();
        }

        public void _OnCast()
        {
            castHandler();
        }

        public void _OnHit()
        {
            hitHandler();
        }

        /// <summary>
        /// The parameterless form always reclaims the effect into the pool after finishing.
        /// </summary>
        public void _OnFinish()
        {            
            _OnFinish(true);
        }

        public void _OnEffectAudio(string clipName)
        {
            effectAudioHandler(clipName);
        } 
        #endregion

        /// <summary>
        /// Finish handlers run before UnregisterAll, so a handler registered from inside a finish
        /// callback is wiped at once. With reclaim set, a top-level effect despawns its own
        /// transform; otherwise its parent is treated as the pooled root.
        /// </summary>
        protected void _OnFinish(bool reclaim)
        {
            finishedHandler();
            UnregisterAll();
            if (reclaim)
            {
                if (IsOnTopLevel)
                {
                    Game.instance.battleService.RemoveEffect(transform);
                }
                else
                {
                    Game.instance.battleService.RemoveEffect(transform.parent);
                }
            }
        }

        /// <summary>
        /// Resets to empty lambdas rather than null, which keeps every invoke call free of null
        /// checks.
        /// </summary>
        private void UnregisterAll()
        {
            castHandler = () => { };
            hitHandler = () => { };
            finishedHandler = () => { };
            skillActionHandler = () => { };
        }

        void OnDestory()
        {
            UnregisterAll();
            effectAudioHandler = (string clip) => { };
        }

        /// <summary>
        /// isValid is false until Start has run. OnEnable runs before Start on first activation, so
        /// this flag stops the timers from being scheduled twice that first time. Each later
        /// re-enable schedules them again.
        /// </summary>
        private bool isValid;
        void OnEnable()
        {
            if (isValid)
            {
                Init();
            }
        }

        void Start()
        {
            Init();
            isValid = true;
        }

        private void Init()
        {
            // Destroy(this) removes only this component, after 0.1 s, and leaves the GameObject
            // alive.
            if (TimerManager.instance == null)
            {
                Debug.LogError("TimerManager not exsit");
                Destroy(this, 0.1f);
            }
            else
            {
                // Each Init call schedules every timer once more, so repeated enabling queues the
                // same callbacks again.
                foreach (Timer timer in timers)
                {
                    TimerManager.instance.SetTimer(timer.callback, timer.time);
                }
            }
        }
    }
}
