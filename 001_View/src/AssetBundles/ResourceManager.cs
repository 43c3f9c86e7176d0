/*
 * Decides, per asset name, whether to load from Resources in the build or from remote asset
 * bundles, building on AssetBundleManager. Initialize must finish first. In remote mode it loads
 * the manifest, then in both modes reads Common/resourceList into _resources, and in remote mode
 * it reads bundleList from the common bundle. LoadAsync then prefers a bundle mapped in
 * _bundleList and falls back to the local path in _resources, while _LoadCommon reads fixed assets
 * from Resources/Common or the common bundle. Every entry point checks initialized first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;


namespace AssetBundles
{
    /// <summary>
    /// base on assetbundle , to optimize the empty defference.
    /// Resources.load ...
    /// </summary>
    public class ResourceManager : AssetBundleManager
    {
        /// <summary>
        /// When true, no bundles are used and initialized is always true, so every load goes to
        /// Resources.
        /// </summary>
        public bool usingLocal;
        public string IP = "192.168.1.107";
        private Dictionary<string, ResourceData> _resources;
        private BundleList _bundleList;

        public override bool initialized { get { return usingLocal ? true : base.initialized; } }

        /// <summary>
        /// initialize resource information 
        /// </summary>
        public IEnumerator Initialize()
        {
            //if initialize from remote , resource from bundleList.json
            if (!usingLocal)
            {
                string url = "http://";
                url += IP;
                url += "/AssetBundles/";
                //initialize bundle manifest
                yield return _Initialize(url);
            }

            //resourcelist.json include all local resource 
            ResourceRequest resList = Resources.LoadAsync<TextAsset>("Common/resourceList");
            // Loaded in both modes, since LoadAsync falls back to it even when bundles are in use.
            yield return resList;
            
            if (resList.asset == null)
            {
                Debug.LogError(" can not load  Common/resourceList");
                yield break;
            }

            _resources = JsonConvert.DeserializeObject<Dictionary<string, ResourceData>>((resList.asset as TextAsset).text);

            //if initialize from remote ,common from assetbundle,
            if (!usingLocal)
            {
                // _LoadCommon returns null when the manifest failed to load, which ends Initialize
                // without a bundle list.
                MyAsyncOperation bundleList = _LoadCommon<TextAsset>("bundleList");
                if (bundleList == null)
                    yield break;
                yield return bundleList;
                TextAsset bundleText = bundleList.GetAsset<TextAsset>();
                if (bundleText == null)
                {
                    Debug.LogError(" can not load  bundleList");
                    yield break;
                }
                // Until this succeeds, _bundleList stays null, LoadAsync uses only _resources and
                // UpdateBundle returns null.
                _bundleList = BundleList.Create(bundleText);
            }
        }

        //some commom resource to be used
        public MyAsyncOperation LoadConfig()
        {
            // Common assets are found by fixed names, in Resources/Common locally or in the common
            // bundle remotely.
            return _LoadCommon<TextAsset>("config");
        }

        public MyAsyncOperation LoadScriptDll()
        {
            return _LoadCommon<TextAsset>("SkillComponent_dll");
        }

        public MyAsyncOperation LoadScriptMDB()
        {
            return _LoadCommon<TextAsset>("SkillComponent_mdb");
        }
        public MyAsyncOperation LoadScriptPDB()
        {
            return _LoadCommon<TextAsset>("SkillComponent_pdb");
        }

        public MyAsyncOperation LoadLocalization()
        {
            return _LoadCommon<TextAsset>("Localization");
        }

        /// <summary>
        /// LoadAsync accoding resource name 
        /// determin resource from assetbundle or local
        /// </summary>
        public MyAsyncOperation LoadAsync<T>(string name) where T : UnityEngine.Object
        {
            //check initialized
            if (!_CheckInitialized())
                return null;

            //if locl,determined by resourceList , _resources
            if (usingLocal)
            {
                ResourceData dt = null;
                // In local mode, an unknown name falls through to the error log and returns null.
                if (_resources.TryGetValue(name, out dt))
                    return new ResourceOperation(Resources.LoadAsync<T>(dt.Path));
            }
            else
            {
                //determined by bundleName , which build by assetbundle editor
                string assetBundleName = null;
                // The bundle map is checked first, so a name listed in both loads from its bundle.
                if (_bundleList != null && _bundleList.mapToBundleName.TryGetValue(name, out assetBundleName))
                {
                    return _LoadAssetAsync<T>(assetBundleName, name);
                }
                else
                {
                    //not dynamic load , just when initialize.
                    ResourceData dt = null;
                    if (_resources.TryGetValue(name, out dt))
                    {
                        return new ResourceOperation(Resources.LoadAsync<T>(dt.Path));
                    }
                }
            }


            Debug.LogError("[ResourceManager] load " + name + " failed ");
            
            return null;
        }

        /// <summary>
        /// update assetbundle resource forcing 
        /// download resource to local
        /// </summary>
        public BunchBundleOperation UpdateBundle()
        {
            // Nothing to download in local mode or before the bundle list has loaded.
            if (usingLocal || _bundleList == null)
                return null;
            return _CachingAll(_bundleList.bundles);
        }

        /// <summary>
        /// load resource from local sync 
        /// </summary>
        public T LoadLocalAsset<T>(string name) where T : UnityEngine.Object
        {
            if (!_CheckInitialized())
                return default(T);

            ResourceData dt = null;
            if (_resources.TryGetValue(name, out dt))
            {
                // Always a synchronous load from Resources, whatever usingLocal says.
                return Resources.Load<T>(dt.Path);
            }

            Debug.LogError("[ResourceManager] load from loacal " + name + " failed ");
            return default(T);
        }

        private MyAsyncOperation _LoadCommon<T>(string assetName) where T : UnityEngine.Object
        {
            if (!_CheckInitialized())
                return null;

            if (usingLocal)
                return new ResourceOperation(Resources.LoadAsync<T>("Common/" + assetName));
            else
                return _LoadAssetAsync<T>("common", assetName);
        }

        private bool _CheckInitialized()
        {
            // Logs and shows a prompt here, so each caller only returns its own empty value.
            if (!initialized)
            {
                View.PromptInfoPage.instance.ShowPromptInfo("resource update failed.", Color.red, 2.0f);
                Debug.LogError(" initialize first by calling AssetBundleManager.Initialize() ");
                return false;
            }
            return true;
        }

    }
}
