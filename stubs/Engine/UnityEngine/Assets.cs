// Stand-in for Unity's asset types (bundles, art, audio, text, materials) used by the game scripts; art keeps values only.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(string name, byte[] data) { this.name = name; this.data = data; }
        public byte[] bytes { get { return data; } }
        public string text { get { return Encoding.UTF8.GetString(data); } }
    }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }

    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        Material() : this(null) { }
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }

        public Shader shader { get; set; }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        public void SetColor(string name, Color value) { values[name] = value; }
        public Color GetColor(string name) { return values.TryGetValue(name, out object v) ? (Color)v : default(Color); }
        public void SetFloat(string name, float value) { values[name] = value; }
        public float GetFloat(string name) { return values.TryGetValue(name, out object v) ? (float)v : 0f; }
        public void SetTexture(string name, Texture value) { values[name] = value; }
        Texture GetTexture(string name) { return values.TryGetValue(name, out object v) ? (Texture)v : null; }
    }

    public class AssetBundle : Object
    {
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object
        {
            // Always done at once with a null asset; Unity loads the named asset from the bundle.
            return new AssetBundleRequest { asset = null, isDone = true, progress = 1f };
        }

        public void Unload(bool unloadAllLoadedObjects) { destroyed = true; }
    }

    public class AssetBundleManifest : Object
    {
        public Hash128 GetAssetBundleHash(string assetBundleName) { return default(Hash128); }
        public string[] GetAllAssetBundlesWithVariant() { return new string[0]; }
        public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public struct Hash128 { }

    public static class Caching
    {
        /// <summary>
        /// Always false; Unity reports whether that version is cached.
        /// </summary>
        public static bool IsVersionCached(string url, Hash128 hash) { return false; }
    }
}
