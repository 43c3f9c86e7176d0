/*
 * Battle view helper that keeps floating HUD text components per id, creates and despawns pooled
 * 3D effects, and plays the shared battle sounds. A HUD component is created under a mark
 * transform and stored under a caller's long id. ShowHUDText formats the number and colour by
 * damage type, and RemoveHUDText destroys the component and forgets the id. InitEffect registers a
 * prefab pool with effectPoolMgr after an async load, and RemoveEffect despawns into it. The
 * dictionary is built in Awake, so HUD calls work from other components' Start; the sound clips
 * are loaded only in Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using util;
using AssetBundles;

namespace View
{
    public class BattleServiceBase : MonoBehaviour
    {
        /// <summary>
        /// Holds one HUDComponent per id; every HUD method looks entries up here.
        /// </summary>
        private Dictionary<long, HUDComponent> hudTextDictionary;

        #region audio fixed music
        private AudioClip footstep;
        private AudioClip pickup; 
        #endregion

        #region update life cycle
        void Awake()
        {
            hudTextDictionary = new Dictionary<long, HUDComponent>();
        }

        void Start()
        {
            //加载常用音件
            footstep = Resources.Load("Audio/Source/OtherMusic/move") as AudioClip;
            pickup = Resources.Load("Audio/Source/OtherMusic/test_pickup") as AudioClip;
        }

        #endregion

        #region Hud Text
        public void CreateHUDText(long id, Transform markTransform)
        {
            GameObject hudComponentObj = ViewUtils.CreateUIPrefab("HUDComponent", markTransform);
            HUDComponent hudComponent = hudComponentObj.GetComponent<HUDComponent>();
            // A repeated id overwrites the stored component; the earlier HUD object is not
            // destroyed by this method.
            if (hudTextDictionary.ContainsKey(id))
            {
                hudTextDictionary[id] = hudComponent;
            }
            else
            {
                hudTextDictionary.Add(id, hudComponent);
            }
        }

        /// <summary>
        /// For example, JiaXue with data 120 shows "+120" in green, BaoJi with 300 shows "300B" in
        /// white, and DiDang and ShanBi ignore data and show "D" or "S". A type matching no case
        /// adds nothing. An unknown id only logs a warning.
        /// </summary>
        public void ShowHUDText(long id, common.DamageType type, int data, Vector3 position, float stayDuration)
        {
            if (hudTextDictionary.ContainsKey(id))
            {
                Color startColor = Color.white;//修改血量时前景颜色
                Color endColor = Color.white;//默认停留结束时前景颜色

                switch (type)
                {
                    case common.DamageType.Default:
                    case common.DamageType.PuTong:
                        // Color takes channels from 0 to 1, so 0-255 values are divided by 255;
                        // 61/255 is about 0.24.
                        startColor = new Color(1f, 61f / 255f, 61f / 255f);
                        endColor = new Color(1f, 35f / 255f, 35f / 255f);
                        hudTextDictionary[id].Add("" + data, position, stayDuration, startColor, endColor);
                        break;
                    case common.DamageType.JiaXue:
                        startColor = new Color(110f / 255f, 254f / 255f, 6f / 255f);
                        endColor = new Color(129f / 255f, 240f / 255f, 9f / 255f);
                        hudTextDictionary[id].Add("+" + data, position, stayDuration, startColor, endColor);
                        break;
                    case common.DamageType.BaoJi:
                        startColor = Color.white;
                        endColor = Color.white;
                        hudTextDictionary[id].Add(data + "B", position, stayDuration, startColor, endColor);
                        break;
                    case common.DamageType.DiDang:
                        startColor = Color.white;
                        endColor = Color.white;
                        hudTextDictionary[id].Add("D", position, stayDuration, startColor, endColor);
                        break;
                    case common.DamageType.ShanBi:
                        startColor = Color.white;
                        endColor = Color.white;
                        hudTextDictionary[id].Add("S", position, stayDuration, startColor, endColor);
                        break;
                }
            }
            else
            {
                Debug.LogWarning("HUDText Key " + id + " does not exist!!!");
            }
        }

        /// <summary>
        /// Destroys the HUD GameObject before dropping the key; an unknown id only logs a warning.
        /// </summary>
        public void RemoveHUDText(long id)
        {
            if (hudTextDictionary.ContainsKey(id))
            {
                HUDComponent hudComponent = hudTextDictionary[id];
                GameObject.Destroy(hudComponent.gameObject);
                hudTextDictionary.Remove(id);
            }
            else
            {
                Debug.LogWarning("HUDText Key " + id + " does not exist!!!");
            }
        }
        #endregion

        #region Effect3D Manager

        /// <summary>
        /// Must be run with StartCoroutine; it suspends until the async load completes. A null
        /// asset or an empty name logs an error, and then no pool is created.
        /// </summary>
        public IEnumerator InitEffect(string prefabName)
        {
            if (!string.IsNullOrEmpty(prefabName))
            {
                MyAsyncOperation asyncOpt = Game.instance.resourceMgr.LoadAsync<GameObject>(prefabName);
                yield return asyncOpt;

                GameObject go = asyncOpt.GetAsset<GameObject>();
                if (go == null)
                {
                    Debug.LogError("InitEffect failed " + prefabName);
                    yield break;
                }

                Transform effectTransform = go.transform;

                PathologicalGames.PrefabPool prefabPool = new PathologicalGames.PrefabPool(effectTransform);

                Game.instance.effectPoolMgr.CreatePrefabPool(prefabPool);
            }
            else
            {
                Debug.LogError("InitEffect" + prefabName);
            }
        }

        /// <summary>
        /// Returns a pending pool operation; the CreateEffectFromLocal overloads return the
        /// GameObject right away.
        /// </summary>
        public ObjectPoolOperation CreateEffectAsync(string name)
        {
            return ViewUtils.CreateEffectPoolPrefabAsync(name);
        }

        public GameObject CreateEffectFromLocal(string name)
        {
            return ViewUtils.GreateEffectPoolPrefab(name);
        }

        public GameObject CreateEffectFromLocal(string name, Vector3 position, Quaternion q)
        {
            return ViewUtils.GreateEffectPoolPrefab(name, position, q);
        }

        /// <summary>
        /// Returns the effect to the pool instead of destroying it; both animation services call
        /// this when an effect finishes.
        /// </summary>
        public void RemoveEffect(Transform effect)
        {
            Game.instance.effectPoolMgr.PoolDespawn(effect);
        }

        #endregion

        //这里写共用音效,由外部继承类调用
        public virtual void PlayBGMusic()
        {
            // The Unity bool conversion of Game.instance skips playback when no Game object
            // exists.
            if (Game.instance)
                Game.instance.audioObject.PlayBG("BattleBGMusic001");
        }

        /// <summary>
        /// footstep and pickup remain null until Start has run.
        /// </summary>
        public virtual void PlayFootstepMusic()
        {
            if (Game.instance)
                Game.instance.audioObject.Play(footstep);
        }

        public virtual void PlayPickupMusic()
        {
            if (Game.instance)
                Game.instance.audioObject.Play(pickup);
        }

        /// <summary>
        /// Stops any InitEffect coroutine still waiting on its load when this object goes away.
        /// </summary>
        void OnDestroy()
        {
            StopAllCoroutines();
        }
    }
}
