// Stand-in for the PathologicalGames PoolManager library: SpawnPoolsDict, SpawnPool and PrefabPool (object pooling).
// The static registry PoolManager itself is the game's own file (001_View/src/PathologicalGames/PoolManager.cs).
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    /// <summary>The pools by name; Create makes a pool object named poolName + "Pool".</summary>
    public class SpawnPoolsDict : Dictionary<string, SpawnPool>
    {
        public SpawnPool Create(string poolName)
        {
            SpawnPool pool = new GameObject(poolName + "Pool").AddComponent<SpawnPool>();
            pool.poolName = poolName;
            this[poolName] = pool;
            return pool;
        }
    }

    /// <summary>Spawns and despawns instances of its prefab pools; instances live under group (the pool's transform).</summary>
    public class SpawnPool : MonoBehaviour
    {
        public string poolName = "";
        public List<PrefabPool> _perPrefabPoolOptions = new List<PrefabPool>();
        /// <summary>Prefab pools by prefab name.</summary>
        public Dictionary<string, PrefabPool> prefabs = new Dictionary<string, PrefabPool>();

        public Transform group
        {
            get { return transform; }
        }

        public void CreatePrefabPool(PrefabPool prefabPool)
        {
            prefabs[prefabPool.prefabGO.name] = prefabPool;
        }

        public Transform Spawn(string prefabName)
        {
            return Spawn(prefabName, group);
        }

        public Transform Spawn(string prefabName, Transform parent)
        {
            PrefabPool pool = prefabs[prefabName];
            if (pool.limitInstances && pool._spawned.Count >= pool.limitAmount)
            {
                if (!pool.limitFIFO)
                {
                    Debug.Log(poolName + " pool: limit of " + pool.limitAmount + " " + prefabName + " reached, nothing spawned");
                    return null;
                }
                Despawn(pool._spawned[0], group);
            }
            Transform inst;
            if (pool._despawned.Count > 0)
            {
                inst = pool._despawned[0];
                pool._despawned.RemoveAt(0);
            }
            else
            {
                inst = Object.Instantiate(pool.prefabGO).transform;
                inst.name = prefabName;
            }
            pool._spawned.Add(inst);
            inst.parent = parent;
            inst.gameObject.SetActive(true);
            return inst;
        }

        public void Despawn(Transform instance, Transform parent)
        {
            foreach (PrefabPool pool in prefabs.Values)
            {
                if (pool._spawned.Remove(instance))
                {
                    instance.gameObject.SetActive(false);
                    instance.parent = parent;
                    pool._despawned.Add(instance);
                    return;
                }
            }
            Debug.LogWarning(poolName + " pool: " + instance.name + " was not spawned by this pool");
        }

        public void DespawnAll(Transform parent)
        {
            foreach (PrefabPool pool in prefabs.Values)
            {
                foreach (Transform instance in pool._spawned.ToArray())
                    Despawn(instance, parent);
            }
        }
    }

    /// <summary>
    /// One prefab's instances. Spawn reuses a despawned instance before instantiating a new one. The preload and cull
    /// settings are kept but not acted on: preloading only creates instances early, culling only frees memory.
    /// </summary>
    public class PrefabPool
    {
        public GameObject prefabGO { get; private set; }
        public int preloadAmount = 1;
        public bool limitInstances;
        public bool limitFIFO;
        public int limitAmount = 100;
        public bool cullDespawned;
        public int cullAbove = 50;
        public int cullDelay = 60;
        public int cullMaxPerPass = 5;
        internal readonly List<Transform> _spawned = new List<Transform>();
        internal readonly List<Transform> _despawned = new List<Transform>();

        public PrefabPool(Transform prefab)
        {
            prefabGO = prefab.gameObject;
        }
    }
}
