using UnityEngine;
using util;

namespace View
{
    /// <summary>
    /// Creates UI prefabs from Resources (Prefab/UI/) and spawns from Game's UI, chat and effect
    /// pools.
    /// </summary>
    public static class ViewUtils
    {
        /// <summary>
        /// A new, unpooled copy of the UI prefab, named as the prefab, under parent if given.
        /// </summary>
        public static GameObject CreateUIPrefab(string name, Transform parent = null)
        {
            GameObject prefab = Resources.Load("Prefab/UI/" + name) as GameObject;
            GameObject go = GameObject.Instantiate(prefab);
            go.name = name;
            if (parent != null)
            {
                go.transform.parent = parent;
                InitPrefab(go.transform);
            }
            return go;
        }

        /// <summary>
        /// Puts a (re)parented object at its parent's origin with unit scale.
        /// </summary>
        public static void InitPrefab(Transform t)
        {
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
        }

        public static GameObject GreateUIPoolPrefab(string name)
        {
            return _GameObject(SingletonObject<Game>.instance.uiPoolMgr.PoolSpawn(name));
        }

        public static GameObject GreateChatPoolPrefab(string name, Transform parent)
        {
            return _GameObject(SingletonObject<Game>.instance.chatPoolMgr.PoolSpawn(name, parent));
        }

        public static GameObject GreateEffectPoolPrefab(string name)
        {
            return _GameObject(SingletonObject<Game>.instance.effectPoolMgr.PoolSpawn(name));
        }

        public static GameObject GreateEffectPoolPrefab(string name, Vector3 position, Quaternion rotation)
        {
            GameObject go = GreateEffectPoolPrefab(name);
            if (go != null)
            {
                go.transform.position = position;
                go.transform.rotation = rotation;
            }
            return go;
        }

        public static ObjectPoolOperation CreateEffectPoolPrefabAsync(string name)
        {
            return SingletonObject<Game>.instance.effectPoolMgr.PoolSpawnSync(name);
        }

        private static GameObject _GameObject(Transform t)
        {
            return t != null ? t.gameObject : null;
        }
    }
}
