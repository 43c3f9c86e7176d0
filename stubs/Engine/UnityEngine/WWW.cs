// Stand-in for UnityEngine.WWW: a real HTTP GET on a background task.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        volatile bool done;
        byte[] data;

        public WWW(string url)
        {
            Task.Run(async () =>
            {
                try
                {
                    using (HttpResponseMessage r = await client.GetAsync(url))
                    {
                        data = await r.Content.ReadAsByteArrayAsync();
                        if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
                    }
                }
                catch (Exception e) { error = (e.InnerException ?? e).Message; }
                done = true;
            });
        }

        public bool isDone { get { return done; } }
        public string error { get; private set; }
        public byte[] bytes { get { return done && data != null ? data : new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        // The project runs in local mode: no bundle comes from a download.
        public AssetBundle assetBundle { get { return null; } }

        public void Dispose() { data = null; }

        /// <summary>
        /// Here hash and crc are ignored and nothing is cached, unlike Unity, which caches the
        /// bundle under its hash and checks the crc.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc) { return new WWW(url); }
    }
}
