/*
 * Lets a coroutine wait for a pooled instance of a prefab. If the pool already knows the prefab,
 * the constructor spawns it at once. Otherwise the constructor starts an asynchronous load, and
 * each MoveNext polls that load until it finishes, then registers the prefab pool and spawns. The
 * instance stays inactive until the gameObject property is read, which activates it.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

using UnityEngine;
using System.Collections;

using PathologicalGames;
using AssetBundles;
using util;

namespace View
{
    public class ObjectPoolOperation : IEnumerator
    {
        private string _prefabName;
        private ObjectPoolManager _mgr;
        private bool _isDone;
        private GameObject _obj;
        private MyAsyncOperation _assetOpt;

        public ObjectPoolOperation(ObjectPoolManager mgr, string prefabName)
        {
            _mgr = mgr;
            _prefabName = prefabName;
            if (_mgr.spawnedPool.prefabs.ContainsKey(prefabName))
            {
                _obj = _mgr.spawnedPool.Spawn(prefabName).gameObject;
                if (_obj != null)
                {
                    _obj.SetActive(false);
                }
                _isDone = true;
                return;
            }
            else
            {
                _assetOpt = SingletonObject<Game>.instance.resourceMgr.LoadAsync<GameObject>(prefabName);
            }
        }

        public GameObject gameObject
        {
            get
            {
                if (_obj != null)
                {
                    _obj.SetActive(true);
                }
                return _obj;
            }
        }

        public object Current
        {
            get
            {
                return null;
            }
        }

        public bool MoveNext()
        {
            // On the immediate path _assetOpt is never set, so _isDone must already be true for
            // this check to skip it. After a load finishes, its result is used once, and later
            // calls just return false.
            if (!_isDone && !_assetOpt.MoveNext())
            {
                GameObject prefabGO = _assetOpt.GetAsset<GameObject>();
                if (prefabGO == null)
                {
                    // After a failed load _obj stays null and the operation still ends, so
                    // gameObject returns null.
                    Debug.LogError(" [ObjectPoolOperation] load " + _prefabName + "failed.");
                }
                else
                {
                    _mgr.CreatePrefabPool(new PrefabPool(prefabGO.transform));
                    _obj = _mgr.spawnedPool.Spawn(_prefabName).gameObject;
                    if (_obj != null)
                    {
                        _obj.SetActive(false);
                    }
                }
                _isDone = true;
            }

            // Returns true while the load is running, so a coroutine that yields this object keeps
            // waiting.
            return !_isDone;
        }

        public void Reset()
        {
            
        }

        public bool IsDone()
        {
            return _isDone;
        }
    }
}
