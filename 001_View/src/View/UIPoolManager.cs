/*
 * Object pool named "UI" for prefabs loaded from Resources under Prefab/UI/. Every prefab pool
 * preloads one instance, is capped at one, and does not recycle the oldest, so each page exists at
 * most once. PoolSpawn creates the pool for a prefab name not seen before and then spawns it.
 */
using UnityEngine;
using PathologicalGames;

namespace View
{
	public class UIPoolManager : ObjectPoolManager
	{
        void Start()
        {
            poolName = "UI";
            prefabPath = "Prefab/UI/";
            InitPool();
        }

		protected override void InitPrefabPool(PrefabPool prefabPool)
		{
			prefabPool.preloadAmount = 1;
			prefabPool.limitInstances = true;
			prefabPool.limitFIFO = false;
			prefabPool.limitAmount = 1;
			prefabPool.cullDespawned = false;
		}
        
        public override Transform PoolSpawn(string prefabName)
        {
            if (!spawnPool.prefabs.ContainsKey(prefabName))
            {
                GameObject goPrefab = Resources.Load(prefabPath + prefabName) as GameObject;
                PrefabPool prefabPool = new PrefabPool(goPrefab.transform);

                CreatePrefabPool(prefabPool);
            }

            return spawnPool.Spawn(prefabName);
        }
	}
}
