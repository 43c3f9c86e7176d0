using UnityEngine;

namespace util
{
    /// <summary>
    /// A component of which one object is reached through the static instance; the latest one to
    /// wake is the instance.
    /// </summary>
    public class SingletonObject<T> : MonoBehaviour where T : SingletonObject<T>
    {
        public static T instance;

        protected virtual void Awake()
        {
            instance = (T)this;
        }
    }
}
