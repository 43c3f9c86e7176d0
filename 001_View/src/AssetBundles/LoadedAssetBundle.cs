using System;
using UnityEngine;

namespace AssetBundles
{
    public delegate void DownloadFinished(LoadedAssetBundle bundle, AssertError err);

    /// <summary>
    /// A loaded bundle and the number of its users; the bundle is unloaded when the last one
    /// lets go.
    /// </summary>
    public class LoadedAssetBundle
    {
        public AssetBundle assetBundle;
        public int _refCount;

        public LoadedAssetBundle(AssetBundle assetBundle)
        {
            this.assetBundle = assetBundle;
        }

        public void OnUnload()
        {
            _refCount--;
            if (_refCount <= 0)
            {
                assetBundle.Unload(false);
            }
        }
    }

    /// <summary>
    /// A bundle download in progress, with the callbacks waiting for it and how many wait.
    /// </summary>
    public class AssetBundleWWWWapper : IDisposable
    {
        public WWW www;
        public int refCount;
        public event DownloadFinished OnFinished;

        public AssetBundleWWWWapper(WWW www)
        {
            this.www = www;
            refCount = 1;
        }

        public void OnFinish(LoadedAssetBundle bundle, AssertError err)
        {
            if (OnFinished != null)
            {
                OnFinished(bundle, err);
            }
        }

        public void Dispose()
        {
            www.Dispose();
        }
    }
}
