using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace View
{
    /// <summary>
    /// Shakes a transform around its local position, fading out over the duration, then puts it
    /// back. A component on the Game object.
    /// </summary>
    public class ObjectShakeController : MonoBehaviour
    {
        public static ObjectShakeController instance;

        private Dictionary<Transform, Vector3> _origins = new Dictionary<Transform, Vector3>();

        void Awake()
        {
            instance = this;
        }

        /// <summary>
        /// A transform that is already shaking keeps its current shake.
        /// </summary>
        public void SetShake(Transform target, float duration = 0.5f, float strength = 20f)
        {
            if (!_origins.ContainsKey(target))
            {
                _origins.Add(target, target.localPosition);
                StartCoroutine(_Shake(target, duration, strength));
            }
        }

        IEnumerator _Shake(Transform target, float duration, float strength)
        {
            Vector3 origin = _origins[target];
            for (float t = 0; t < duration && target != null; t += Time.deltaTime)
            {
                float s = strength * (1 - t / duration);
                target.localPosition = origin + new Vector3(Random.Range(-s, s), Random.Range(-s, s), 0);
                yield return null;
            }
            if (target != null)
            {
                target.localPosition = origin;
            }
            _origins.Remove(target);
        }
    }
}
