/*
 * Serves as the base for named spawn pools. A subclass sets poolName and prefabPath and calls
 * InitPool, which creates the pool through PoolManager and parents its group under this object.
 * Prefabs are registered on first use: PoolSpawn loads a prefab by name through the game's
 * resource manager, registers a prefab pool configured by the subclass's InitPrefabPool, then
 * spawns. PoolSpawnSync returns an ObjectPoolOperation that does the same with an asynchronous
 * load. Despawned instances go back under the pool's own transform.
 */
using System;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

using UnityEngine;

using PathologicalGames;
using util;



namespace View
{
    public class ObjectPoolManager : MonoBehaviour
    {
        protected SpawnPool spawnPool;
        protected string poolName;
        protected string prefabPath;

        public SpawnPool spawnedPool
        {
            get
            {
                return spawnPool;
            }
        }

        protected void InitPool()
        {
            // An empty name is only logged; the pool is still created with it.
            if (string.IsNullOrEmpty(poolName))
                Debug.LogError("pool name is null or empty!!!");
            CreatePool();
        }

        private void CreatePool()
        {
            spawnPool = PoolManager.Pools.Create(poolName);
            spawnPool.group.parent = transform;
        }

        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            // Registration is skipped when this PrefabPool object is already listed or a prefab
            // with that GameObject name is already known. As a result, spawning the same name
            // repeatedly creates a single prefab pool.
            if (!spawnPool._perPrefabPoolOptions.Contains(prefabPool) && !spawnPool.prefabs.ContainsKey(prefabPool.prefabGO.name))
            {
                // InitPrefabPool runs before the pool is created, so the subclass's limits and
                // culling settings are in place when it is built.
                InitPrefabPool(prefabPool);
                spawnPool._perPrefabPoolOptions.Add(prefabPool);
                spawnPool.CreatePrefabPool(spawnPool._perPrefabPoolOptions[spawnPool._perPrefabPoolOptions.Count - 1]);
            }
        }

        protected virtual void InitPrefabPool(PrefabPool prefabPool)
        {
        }

        public ObjectPoolOperation PoolSpawnSync(string prefabName)
        {
            return new ObjectPoolOperation(this, prefabName);
        }

        public virtual Transform PoolSpawn(string prefabName)
        {
            // The lookup key is prefabName, while registration is keyed by the loaded GameObject's
            // name. The asset's name must equal the requested name, or every call loads the asset
            // and tries to register it again.
            if (!spawnPool.prefabs.ContainsKey(prefabName))
            {
                GameObject prefabGO = SingletonObject<Game>.instance.resourceMgr.LoadLocalAsset<GameObject>(prefabName);
                if (prefabGO == null)
                    Debug.LogError(" resource " + prefabName + " bushi  object.");
                PrefabPool prefabPool = new PrefabPool(prefabGO.transform);
                CreatePrefabPool(prefabPool);
            }
            return spawnPool.Spawn(prefabName);
        }

        public virtual Transform PoolSpawn(string prefabName, Transform parent)
        {
            if (!spawnPool.prefabs.ContainsKey(prefabName))
            {
                GameObject prefabGO = SingletonObject<Game>.instance.resourceMgr.LoadLocalAsset<GameObject>(prefabName);
                PrefabPool prefabPool = new PrefabPool(prefabGO.transform);
                CreatePrefabPool(prefabPool);
            }
            return spawnPool.Spawn(prefabName, parent);
        }

        public void PoolDespawn(Transform poolTransform)
        {
            // Despawned instances are reparented to the pool's transform.
            spawnPool.Despawn(poolTransform, spawnPool.transform);
        }

        public void PoolDespawnAll()
        {
            spawnPool.DespawnAll(spawnPool.transform);
        }
    }
}
