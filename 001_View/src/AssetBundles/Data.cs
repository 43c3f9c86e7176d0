/*
 * Plain data filled from JSON: ResourceData gives a resource's Resources path, and BundleList
 * lists bundles and maps asset names to bundle names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

namespace AssetBundles
{
    public class ResourceData
    {
        public string Name;
        public string Path;
    }
    public class BundleList
    {
        public List<string> bundles;
        public List<string> dynamicBundles;
        public Dictionary<string, string> mapToBundleName;
        /// <summary>
        /// JSON keys must match the field names; the text must hold an object with these fields.
        /// </summary>
        public static BundleList Create(TextAsset data)
        {
            BundleList bList = JsonConvert.DeserializeObject<BundleList>(data.text);
            return bList;
        }
    }

}
