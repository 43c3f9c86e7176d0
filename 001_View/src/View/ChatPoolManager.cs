/*
 * Creates the "Chat" spawn pool on Start. Each prefab pool added to it gets one preloaded instance
 * and a limit of 35 instances. Despawned extras above 1 are culled after a delay of 300, at most 5
 * per pass.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

using UnityEngine;

using PathologicalGames;

namespace View
{
    public class ChatPoolManager : ObjectPoolManager
    {
        void Start()
        {
            poolName = "Chat";
            prefabPath = "Prefab/UI/";
            InitPool();
        }

        protected override void InitPrefabPool(PrefabPool prefabPool)
        {
            prefabPool.preloadAmount = 1;
            prefabPool.limitInstances = true;
            prefabPool.limitFIFO = false;
            prefabPool.limitAmount = 35;
            prefabPool.cullDespawned = true;
            prefabPool.cullAbove = 1;
            prefabPool.cullDelay = 300;
            prefabPool.cullMaxPerPass = 5;
        }
    }
}
