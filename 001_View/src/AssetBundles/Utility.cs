/*
 * Holds the fixed names and paths used to build and load asset bundles. It also maps the running
 * Unity player to the platform name that bundle paths use. GetPlatformName reads
 * Application.platform and passes it to the private switch, so callers never supply the platform
 * themselves.
 */
using UnityEngine;

namespace AssetBundles
{
    public class Utility
    {
        public const string commonBundleName = "common";

        public const string resourcePath = "Common/";

        public const string configAssetName = "config";

        public const string scriptDLLAssetName = "SkillComponent_dll";

        public const string scriptMDBAssetName = "SkillComponent_mdb";

        public const string scriptPDBAssetName = "SkillComponent_pdb";

        public const string localizationAssetName = "Localization";


        public const string resourceListName = "resourceList";
        public const string bundleListName = "bundleList";
        public const string AssetBundlesOutputPath = "AssetBundles";
		public const string resourcePathInPack = "Assets/PN20150919001/Resources/";

		public const string resourceListPathPack = "Assets/PN20150919001/Resources/Common/resourceList.json";
		public const string bundleListPathPack = "Assets/PN20150919001/Resources/Common/bundleList.json";
		/// <summary>
		/// This is a static array rather than a const because C# allows const only for scalars and
		/// strings. Each entry is a folder under resourcePathInPack.
		/// </summary>
		public static string[] RecordPathPack = new string[]
		{
			"Assets/PN20150919001/Resources/Prefab",
			"Assets/PN20150919001/Resources/effects"
		};

        public static string GetPlatformName()
        {
            return GetPlatformForAssetBundles(Application.platform);
        }

        private static string GetPlatformForAssetBundles(RuntimePlatform platform)
        {
            switch (platform)
            {
                case RuntimePlatform.OSXPlayer:
                    return "OSX";

                case RuntimePlatform.WindowsPlayer:
                    return "Windows";

                case RuntimePlatform.IPhonePlayer:
                    return "iOS";

                case RuntimePlatform.Android:
                    return "Android";
                case RuntimePlatform.WebGLPlayer:
                    return "WebGL";
            }

            // Any platform not listed here, including the editor platforms, yields null, so
            // callers must handle a missing name.
            return null;
        }
    }


} // namespace Assetbundles
