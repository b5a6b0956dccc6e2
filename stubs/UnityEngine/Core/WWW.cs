// Stand-in for the Unity engine's WWW and Caching: file reads and real HTTP GETs on a background task, with a version cache for bundles.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Local files and cached bundles are read inside the constructor, so isDone is already true
    /// when it returns; Unity's WWW loads asynchronously.
    /// </summary>
    public sealed class WWW : IDisposable, IAsyncWait
    {
        static readonly HttpClient http = new HttpClient();
        volatile bool done;
        byte[] data;
        string err;
        AssetBundle bundle;
        readonly string url;

        public WWW(string url) : this(url, null) { }
        WWW(string url, string cacheFile)
        {
            this.url = url;
            if (cacheFile != null && File.Exists(cacheFile)) { Finish(File.ReadAllBytes(cacheFile), null); return; }
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                Task.Run(async () =>
                {
                    try
                    {
                        using (HttpResponseMessage r = await http.GetAsync(url))
                        {
                            byte[] b = await r.Content.ReadAsByteArrayAsync();
                            if (!r.IsSuccessStatusCode) { Finish(b, (int)r.StatusCode + " " + r.ReasonPhrase); return; }
                            if (cacheFile != null) { Directory.CreateDirectory(Path.GetDirectoryName(cacheFile)); File.WriteAllBytes(cacheFile, b); }
                            Finish(b, null);
                        }
                    }
                    catch (Exception e) { Finish(new byte[0], e.Message); }
                });
                return;
            }
            string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? url.Substring(7) : url;
            if (File.Exists(path)) Finish(File.ReadAllBytes(path), null);
            else Finish(new byte[0], "Couldn't open file " + path);
        }

        void Finish(byte[] b, string e) { data = b; err = e; done = true; }

        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            string name = Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(url)));
            return new WWW(url, Path.Combine(Caching.Folder, name + "_" + version));
        }

        public bool isDone { get { return done; } }
        bool IAsyncWait.Done { get { return done; } }
        /// <summary>
        /// Progress is only 0 or 1 in this stub; Unity reports the fraction downloaded so far.
        /// </summary>
        public float progress { get { return done ? 1f : 0f; } }
        public string error { get { return done ? err : null; } }
        public byte[] bytes { get { return done && data != null ? data : new byte[0]; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
        public AssetBundle assetBundle
        {
            get
            {
                if (bundle == null && done && err == null)
                    try { bundle = AssetBundle.LoadFromMemory(data); } catch (InvalidDataException) { Debug.LogError("WWW: " + url + " is not an asset bundle"); }
                return bundle;
            }
        }
        public AudioClip audioClip { get { return (AudioClip)AssetReader.Placeholder(url, typeof(AudioClip)); } }
        public Texture2D texture { get { return (Texture2D)AssetReader.Placeholder(url, typeof(Texture2D)); } }
        /// <summary>
        /// Only the buffer is dropped; a running HTTP download is not cancelled and refills it on
        /// finishing, whereas Unity's Dispose aborts the download.
        /// </summary>
        public void Dispose() { data = null; }
    }

    public static class Caching
    {
        internal static string Folder { get { return Path.Combine(Application.persistentDataPath, "bundles"); } }
        public static bool CleanCache()
        {
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            return true;
        }
    }
}
