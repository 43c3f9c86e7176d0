/*
 * Loads battle prefabs by name and instantiates them: generic objects, maps, heroes, attachments
 * and towers. Most of them come through the Game singleton's resource manager, and materials come
 * from Resources. The synchronous methods return the new object or one of its components. The
 * Async methods return only the load operation, and the caller does the instantiating.
 */
using UnityEngine;

namespace core
{
    using util;

    public static class UnitFactory
    {
        public static GameObject CreateObject(string prefabName)
        {
            GameObject temp = SingletonObject<Game>.instance.resourceMgr.LoadLocalAsset<GameObject>(prefabName);

            GameObject obj = (GameObject)Object.Instantiate(temp);
            // A null result is only logged and is still returned to the caller.
            if (obj == null)
            {
                Debug.Log(" prefable " + prefabName + " can not found.");
            }
            return obj;
        }

        public static Map CreateMap(string mapID) 
        {
            GameObject temp = SingletonObject<Game>.instance.resourceMgr.LoadLocalAsset<GameObject>(mapID);
            GameObject mapObj = (GameObject)Object.Instantiate(temp);
            // GetComponent returns null when the map prefab has no Map component.
            return mapObj.GetComponent<Map>();
        }

        public static Material GetMaterial (string name) {
            // Looks inside a Resources folder, so GetMaterial("Red") loads
            // Resources/Materials/Red.
            return  Resources.Load<Material>("Materials/" + name);
        }

        public static MapUnit CreateHero (int ID, bool isMyHero)
        {
            string prefabName = _GetHeroPrefabName(ID, isMyHero);
            GameObject temp = SingletonObject<Game>.instance.resourceMgr.LoadLocalAsset<GameObject>(prefabName);
            // A missing hero prefab falls back to the prefab of hero ID 100001 with the same side
            // suffix; the asset is then loaded again under whichever name was chosen.
            if (temp == null)
            {
                Debug.Log("no resource for " + prefabName);
                prefabName = _GetHeroPrefabName(100001, isMyHero);
            }

            temp = SingletonObject<Game>.instance.resourceMgr.LoadLocalAsset<GameObject>(prefabName);
            GameObject heroObj = (GameObject)Object.Instantiate(temp);
            return heroObj.GetComponent<MapUnit>();
        }

        public static AssetBundles.MyAsyncOperation CreateHeroAsync(int ID, bool isMyHero)
        {
            string prefabName = _GetHeroPrefabName(ID, isMyHero);
            return SingletonObject<Game>.instance.resourceMgr.LoadAsync<GameObject>(prefabName);
        }

        public static AssetBundles.MyAsyncOperation CreateAttachment(common.battle_unit.unit_type type, string suffix)
        {
            // The name uses the enum's integer value: a type with value 2 and the suffix "_b"
            // gives Attachment_2_b.
            string prefabName = "Attachment_" + (int)type + suffix;
            Debug.Log("CreateAttachment " + prefabName);
            return SingletonObject<Game>.instance.resourceMgr.LoadAsync<GameObject>(prefabName);
        }

        public static AssetBundles.MyAsyncOperation CreateTower(bool isMyCamp)
        {
			string prefabName = "tower";
            Debug.Log("CreateTower " + prefabName);
            return SingletonObject<Game>.instance.resourceMgr.LoadAsync<GameObject>(prefabName);
        }

        private static string _GetHeroPrefabName(int heroID, bool isMyHero)
        {
            // The player's own heroes use the _back prefab and all others use _front, so the
            // player's hero 12 gives Hero_12_back.
            string prefabName = "Hero_" + heroID;
            prefabName += isMyHero ? "_back" : "_front";
            return prefabName;
        }
    }
}
