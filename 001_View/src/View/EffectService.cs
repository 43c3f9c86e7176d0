/*
 * Schedules the inspector-configured timer callbacks on the shared TimerManager and relays hit and
 * finish events to callbacks that a caller registers. Start runs Init once and then clears
 * isFirst, so the OnEnable that Unity calls before Start does nothing, and only later re-enables
 * schedule the timers again. OnFinish also removes this effect's transform from the game's battle
 * service when a Game instance exists.
 */
using UnityEngine;
using UnityEngine.Events;
using util;
namespace View
{
    public class EffectService : MonoBehaviour
    {
        /// <summary>
        /// 设置特效播放时进行回调的时间点
        /// </summary>
        [System.Serializable]
        public class TimerModel
        {
            public float time;
            public UnityEngine.Events.UnityEvent callback;
        }
        public TimerModel[] timers;
        private functional onFinished;
        private functional onCast;
        private functional onHit;
        /// <summary>
        /// Stays true until Start finishes, which keeps OnEnable from scheduling the timers a
        /// second time on the first activation.
        /// </summary>
        private bool isFirst = true;
        void Start()
        {
            Init();
            isFirst = false;
        }

        void OnEnable()
        {
            if (!isFirst)
            {
                print("#########:\t"+gameObject.name);
                Init();
            }
        }
        void Init()
        {
            if (TimerManager.instance == null)
            {
                Debug.LogError("TimerManager不存在！！！");
                // With no timer manager the component destroys itself after 0.1 seconds, so none
                // of its timers are scheduled.
                Destroy(this, 0.1f);
            }
            else
            {
                if (timers != null && timers.Length > 0)
                {
                    for (int i = 0; i < timers.Length; i++)
                    {
                        // Each entry is scheduled on its own with its own delay.
                        TimerManager.instance.SetTimer(timers[i].callback, timers[i].time);
                    }
                }
            }
        }
        /// <summary>
        /// Replaces any callbacks registered before; a null callback is skipped when the event
        /// fires.
        /// </summary>
        public void register(functional on_hit, functional on_finished)
        {
            onHit = on_hit;
            onFinished = on_finished;
        }
        public void unregister()
        {
            onHit = null;
            onFinished = null;
        }
        public void OnFinish()
        {
            print("播放完毕~");
            if (onFinished != null)
            {
                onFinished.Invoke();
            }
            if (SingletonObject<Game>.instance != null)
            {
                SingletonObject<Game>.instance.battleService.RemoveEffect(transform);
            }
        }
        public void OnHit()
        {
            print("#########:\t" + gameObject.name+ "受击~");
            if (onHit != null)
            {
                onHit.Invoke();
            }
        }
    }
}
