/*
 * Loads Unity asset bundles for a platform-specific base URL, using the downloaded
 * AssetBundleManifest both for each bundle's version hash and for its dependency list. _Initialize
 * must finish first, because every later step reads _manifest. _LoadAssetAsync remaps the bundle
 * name to a variant, then requests the bundle and all of its dependencies through
 * _LoadAssetBundle, which shares one in-flight download per name. Update polls those downloads
 * each frame, moves finished ones into _loadedBundles with their accumulated reference count, and
 * fires the waiting callbacks. ResourceOperation wraps a Resources request behind the same
 * async-operation type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AssetBundles
{
    /// <summary>
    /// the assetbundle manager  will manager the *.assetbundle file and dependencies 
    /// make sure the bundle is uptodate
    /// </summary>
    public class AssetBundleManager : MonoBehaviour
    {
        /// <summary>
        /// Replaced by _Initialize with the platform-specific folder; every bundle URL is this
        /// value plus the bundle name.
        /// </summary>
        private string _url = "http://127.0.0.1/AssetBundles/";
        /// <summary>
        /// Downloads still in flight, keyed by bundle name; a name leaves this map in Update when
        /// it succeeds or fails.
        /// </summary>
        private Dictionary<string, AssetBundleWWWWapper> _loadingBundles = new Dictionary<string, AssetBundleWWWWapper>();

        /// <summary>
        /// Bundles whose download completed, keyed by the same (possibly variant) name used in
        /// _loadingBundles.
        /// </summary>
        private Dictionary<string, LoadedAssetBundle> _loadedBundles = new Dictionary<string, LoadedAssetBundle>();

        private AssetBundleManifest _manifest;

        /// <summary>
        /// Empty by default, so RemapVariantName finds no preferred variant and falls back to the
        /// first matching variant bundle.
        /// </summary>
        private string[] _activeVariants = new string[] { };

        /// <summary>
        /// Reused every frame to collect finished downloads, because entries cannot be removed from
        /// _loadingBundles while Update is enumerating it.
        /// </summary>
        private List<KeyValuePair<string, AssetBundleWWWWapper>> _markRemove = new List<KeyValuePair<string, AssetBundleWWWWapper>>();

        /// <summary>
        /// load err callback , every bundle loaded 
        /// </summary>
        private util.functional<AssertError> _onError = new util.functional<AssertError>(delegate (AssertError a) { });
        /// <summary>
        /// The starting no-op delegate stays in the chain, so _HandleError can invoke _onError even
        /// when nothing has subscribed; the Synchronized accessors lock the instance while the
        /// chain is changed.
        /// </summary>
        public event util.functional<AssertError> ErrorEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _onError += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _onError -= value;
            }
        }

        /// <summary>
        /// Stays false if the manifest download or asset lookup fails, since _manifest is only
        /// assigned on success.
        /// </summary>
        public virtual bool initialized { get { return _manifest != null; } }

        protected IEnumerator _Initialize(string url)
        {
            _url = _PlatformURL(url);
            yield return _LoadManifest(_url);
        }

        private IEnumerator _LoadManifest(string url)
        {
            // The manifest bundle is named after the platform folder, so with the example above it
            // is fetched from ".../Android/Android".
            string manifest = url + Utility.GetPlatformName();
            WWW www = new WWW(manifest);

            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                _HandleError(new AssertError(BundleErrorType.InitializeError, "AssetBundleManifest", www.error));
                yield break;
            }

            var req = www.assetBundle.LoadAssetAsync<AssetBundleManifest>("AssetBundleManifest");
            yield return req;
            if (req.asset == null)
            {
                _HandleError(new AssertError(BundleErrorType.InitializeError, "AssetBundleManifest", " AssetBundleManifest can not found in "));
                yield break;
            }
            _manifest = req.asset as AssetBundleManifest;
        }

        /// <summary>
        /// Needs a loaded manifest; returns a batch covering only the bundles whose current
        /// manifest hash is not yet in Unity's cache, each paired with its full URL.
        /// </summary>
        protected BunchBundleOperation _CachingAll(List<string> bundles)
        {
            List<string> cachingList = bundles.FindAll((b) => { return !_IsCaching(b); });

            List<KeyValuePair<string, Hash128>> urlList = new List<KeyValuePair<string, Hash128>>();
            cachingList.ForEach((b) => {
                urlList.Add(new KeyValuePair<string, Hash128>(_url + b, _manifest.GetAssetBundleHash(b)));
            });
            return new BunchBundleOperation(urlList);
        }

        protected bool _IsCaching(string bundleName)
        {
            string url = _url + bundleName;
            return Caching.IsVersionCached(url, _manifest.GetAssetBundleHash(bundleName));
        }

        /// <summary>
        /// load asset async. 
        /// handle dependencies ,every single bundle will be called onfinished 
        ///  if finished add input refcount
        /// </summary>
        protected MyAsyncOperation _LoadAssetAsync<T>(string bundleName, string assetName) where T : UnityEngine.Object
        {
            // Reports the error and returns null instead of an operation, so callers must check
            // the result.
            if (!initialized)
            {
                _HandleError(new AssertError(BundleErrorType.LoadError, bundleName, " initialize first by calling AssetBundleManager.Initialize() "));
                return null;
            }

            Debug.Log(" load asset " + assetName + " from " + bundleName + ".");
            bundleName = RemapVariantName(bundleName);
            AssetOperation opt = new AssetOperation();
            
            // Joins two asynchronous results: the bundle itself and its dependencies, each holding
            // one check object that its callback releases.
            util.mult_state_check mc = new util.mult_state_check();
            mc.set_ready_fun(() => {
                if (mc.errStore != null)
                {
                    // On any error the references taken for this bundle and its dependencies are
                    // released again through _UnLoadAssetBundle.
                    _UnLoadAssetBundle(bundleName);
                    opt.err = (mc.errStore as AssertError);
                }
                else
                {
                    LoadedAssetBundle lb = null;
                    // Looks the bundle up by the remapped name, because that is the key Update
                    // used when storing it.
                    _loadedBundles.TryGetValue(bundleName, out lb);
                        opt.SetBundle<T>(lb, assetName);
                }
            });
            var boundleReady = mc.create_check_obj();
            _LoadAssetBundle(bundleName, (LoadedAssetBundle b, AssertError e) =>
            {
                Debug.Log(bundleName + " load sucess. ");
                if (e != null)
                {
                    // If both loads fail, whichever callback runs last leaves its error in
                    // errStore.
                    mc.errStore = e;
                }
                boundleReady.Release();
            }
            );

            var dependenciesReady = mc.create_check_obj();
            _LoadDependencies(bundleName, (e) => {
                Debug.Log(bundleName + " dependencies load sucess. ");
                if (e != null)
                {
                    mc.errStore = e;
                }
                dependenciesReady.Release();
            });
            return opt;
        }

        private string _PlatformURL(string url)
        {
            string newURL = url;
            // Adds the slash only when missing, so "a/" and "a" give the same result.
            if (!newURL.EndsWith("/"))
                newURL += "/";
            newURL += Utility.GetPlatformName();
            newURL += "/";
            return newURL;
        }

        // download dependencies , use _LoadAssetBundle mutilitple times
        private void _LoadDependencies(string bundleName, util.functional<AssertError> finished)
        {
            // Uses the manifest's full dependency list for the bundle, so indirect dependencies
            // are requested here too.
            string[] dependenceBundlesName = _manifest.GetAllDependencies(bundleName);
            // With no dependencies, success is reported at once.
            if (dependenceBundlesName.Length == 0 && finished != null)
                finished(null);
            util.mult_state_check stateCheck = new util.mult_state_check();
            stateCheck.set_ready_fun(() => {
                finished(stateCheck.errStore as AssertError);
            });
            
            foreach (string dependenceName in dependenceBundlesName)
            {
                var checkOjb = stateCheck.create_check_obj();           
                // Each dependency goes through _LoadAssetBundle, so it gains a reference even if
                // it is already loaded or being downloaded.
                _LoadAssetBundle(dependenceName, (LoadedAssetBundle b, AssertError e) => {
                    if (e != null)
                    {
                        stateCheck.errStore = e;
                    }
                    checkOjb.Release();
                }
                );
            }
        }

        //  if in loading bundles 
        //  if in loaded bundles
        //  start new request

        private void _LoadAssetBundle(string bundleName, DownloadFinished finished)
        {
            AssetBundleWWWWapper loadingB = null;
            if (_loadingBundles.TryGetValue(bundleName, out loadingB))
            {
                // A second request for a bundle already downloading joins the existing download
                // instead of starting another; the count only rises when a callback is given.
                if (finished != null)
                {
                    loadingB.OnFinished += finished;
                    loadingB.refCount++;
                }
                return;
            }

            LoadedAssetBundle lb = null;
            if (_loadedBundles.TryGetValue(bundleName, out lb))
            {
                // An already loaded bundle gains a reference and its callback runs synchronously,
                // before this method returns.
                lb._refCount++;
                if (finished != null)
                    finished(lb, null);
                return;
            }

            string url = _url + bundleName;
            var hash = _manifest.GetAssetBundleHash(bundleName);
            if (Caching.IsVersionCached(url, hash))
            {
                Debug.Log(" using caching " + bundleName + " , current version " + hash);
            }
            else
            {
                Debug.Log(" load from " + url + " current version " + hash);
            }
            // The manifest hash decides whether Unity's cache or a fresh download is used; the 0
            // argument skips the CRC check.
            WWW www = WWW.LoadFromCacheOrDownload(url, hash, 0);
            loadingB = new AssetBundleWWWWapper(www);
            if (finished != null)
                loadingB.OnFinished += finished;
            _loadingBundles.Add(bundleName, loadingB);
        }


        //decrease refccount for unload
        private void _UnLoadAssetBundle(string bundleName)
        {

            LoadedAssetBundle lb2toUnload = null;
            // Only bundles that finished loading are released; names still downloading or never
            // loaded are skipped.
            if (_loadedBundles.TryGetValue(bundleName, out lb2toUnload))
            {
                lb2toUnload.OnUnload();
            }

            string[] dependencies = _manifest.GetAllDependencies(bundleName);
            if (dependencies.Length == 0)
                return;
            foreach (string depen in dependencies)
            {
                if (_loadedBundles.TryGetValue(depen, out lb2toUnload))
                {
                    lb2toUnload.OnUnload();
                }
            }

        }

        private void Update()
        {
            //loaded all 
            _markRemove.Clear();
            foreach (KeyValuePair<string, AssetBundleWWWWapper> b in _loadingBundles)
            {
                WWW www = b.Value.www;
                // Checked before isDone because a failed request also counts as done and must not
                // be stored as a loaded bundle.
                if (!string.IsNullOrEmpty(www.error))
                {
                    AssertError e = new AssertError(BundleErrorType.LoadError, b.Key, www.error);
                    _HandleError(e);
                    // Waiting callbacks receive a null bundle together with the error.
                    b.Value.OnFinish(null, e);
                    _markRemove.Add(b);
                    continue;
                }

                if (www.isDone)
                {
                    AssetBundle ab = www.assetBundle;
                    LoadedAssetBundle lB = new LoadedAssetBundle(ab);
                    _loadedBundles.Add(b.Key, lB);
                    // Carries over every reference collected while the download was running,
                    // including those added by joined requests.
                    lB._refCount = b.Value.refCount;
                    b.Value.OnFinish(lB, null);
                    _markRemove.Add(b);
                }
            }

            foreach (var r in _markRemove)
            {
                // The wrapper is disposed only after its callbacks have run, then the name is
                // dropped from the loading map.
                r.Value.Dispose();
                _loadingBundles.Remove(r.Key);
            }
        }

        /// <summary>
        /// Picks, among manifest bundles named "base.variant" with the same base, the one whose
        /// variant appears earliest in _activeVariants; e.g. with active variants {"hd","sd"}, "ui"
        /// resolves to "ui.hd" over "ui.sd".
        /// </summary>
        protected string RemapVariantName(string assetBundleName)
        {
            string[] bundlesWithVariant = _manifest.GetAllAssetBundlesWithVariant();

            // Get base bundle path
            string baseName = assetBundleName.Split('.')[0];

            int bestFit = int.MaxValue;
            int bestFitIndex = -1;
            // Loop all the assetBundles with variant to find the best fit variant assetBundle.
            for (int i = 0; i < bundlesWithVariant.Length; i++)
            {
                string[] curSplit = bundlesWithVariant[i].Split('.');
                string curBaseName = curSplit[0];
                string curVariant = curSplit[1];

                if (curBaseName != baseName)
                    continue;

                // A lower index means a more preferred variant.
                int found = System.Array.IndexOf(_activeVariants, curVariant);

                // If there is no active variant found. We still want to use the first
                if (found == -1)
                    found = int.MaxValue - 1;

                // The strict comparison keeps the first of several equally ranked variants.
                if (found < bestFit)
                {
                    bestFit = found;
                    bestFitIndex = i;
                }
            }

            if (bestFit == int.MaxValue - 1)
            {
                Debug.Log("Ambigious asset bundle variant chosen because there was no matching active variant: " + bundlesWithVariant[bestFitIndex]);
            }

            // With no variant bundle for this base name, the name is returned unchanged.
            if (bestFitIndex != -1)
            {
                return bundlesWithVariant[bestFitIndex];
            }
            else
            {
                return assetBundleName;
            }
        }

        private void _HandleError(AssertError e)
        {
            // Shows the failure to the user in red for two seconds, logs it, then notifies every
            // ErrorEvent subscriber.
            View.PromptInfoPage.instance.ShowPromptInfo("resource update failed. "+ e.err, Color.red, 2.0f);
            Debug.LogError("[AssetBundle Error] " + e.eType  + "  load " + e.bundleName + " error cause by " + e.err);
            _onError(e);
        }

    }

    /// <summary>
    /// Adapts a Resources.LoadAsync request to the MyAsyncOperation interface used for bundle
    /// loads.
    /// </summary>
    public class ResourceOperation : MyAsyncOperation
    {
        private ResourceRequest _resourceReq;
        public ResourceOperation(ResourceRequest req)
        {
            _resourceReq = req;
        }

        public override bool IsDone()
        {
            // Reports not done when constructed with a null request.
            return _resourceReq != null && _resourceReq.isDone;
        }

        public override T GetAsset<T>()
        {
            // Returns null when the loaded asset is not of type T.
            return _resourceReq.asset as T;
        }
    }
}
