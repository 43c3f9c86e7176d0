using System.Collections;
using UnityEngine;
using UnityEngine.Events;

namespace View
{
    /// <summary>
    /// Invokes events after a delay. A component on the Game object.
    /// </summary>
    public class TimerManager : MonoBehaviour
    {
        public static TimerManager instance;

        void Awake()
        {
            instance = this;
        }

        public void SetTimer(UnityEvent callback, float time)
        {
            StartCoroutine(_Timer(callback, time));
        }

        IEnumerator _Timer(UnityEvent callback, float time)
        {
            yield return new WaitForSeconds(time);
            callback.Invoke();
        }
    }
}
