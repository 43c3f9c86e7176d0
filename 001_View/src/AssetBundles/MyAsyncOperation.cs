using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AssetBundles
{
    /// <summary>
    /// Yieldable asset load: a coroutine waits on it until IsDone, then reads the asset.
    /// </summary>
    public abstract class MyAsyncOperation : IEnumerator
    {
        public object Current
        {
            get
            {
                return null;
            }
        }

        public bool MoveNext()
        {
            return !IsDone();
        }

        public void Reset()
        {
        }

        public abstract bool IsDone();

        public abstract T GetAsset<T>() where T : UnityEngine.Object;
    }

    /// <summary>
    /// Loads an asset from a bundle once the bundle and its dependencies are loaded (SetBundle),
    /// or ends with err when they fail.
    /// </summary>
    public class AssetOperation : MyAsyncOperation
    {
        public AssertError err;
        private AssetBundleRequest _request;

        public void SetBundle<T>(LoadedAssetBundle bundle, string assetName) where T : UnityEngine.Object
        {
            _request = bundle.assetBundle.LoadAssetAsync<T>(assetName);
        }

        public override bool IsDone()
        {
            return err != null || (_request != null && _request.isDone);
        }

        public override T GetAsset<T>()
        {
            return _request == null ? null : _request.asset as T;
        }
    }

    /// <summary>
    /// Downloads a list of bundles into the cache (url and version hash each); done when every
    /// download has ended.
    /// </summary>
    public class BunchBundleOperation : IEnumerator
    {
        private List<WWW> _downloads = new List<WWW>();

        public BunchBundleOperation(List<KeyValuePair<string, Hash128>> bundles)
        {
            foreach (var b in bundles)
            {
                _downloads.Add(WWW.LoadFromCacheOrDownload(b.Key, b.Value, 0));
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
            return !IsDone();
        }

        public void Reset()
        {
        }

        public bool IsDone()
        {
            foreach (WWW www in _downloads)
            {
                if (!www.isDone && string.IsNullOrEmpty(www.error))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
