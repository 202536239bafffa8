// Stand-in for the Unity engine's WWW: fetches a file:// or http(s):// URL in the background with the
// framework's File and HttpClient; a coroutine can yield it until isDone. Reading text or bytes before
// the fetch is done waits for it.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<byte[]> task;
        readonly string address;
        AssetBundle bundle;

        public WWW(string url)
        {
            address = url;
            task = Task.Run(() => Fetch(url));
        }

        static async Task<byte[]> Fetch(string url)
        {
            if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
            {
                string path = Uri.UnescapeDataString(url.Substring(5));
                while (path.StartsWith("//")) path = path.Substring(1);
                if (path.Length > 2 && path[0] == '/' && path[2] == ':') path = path.Substring(1);
                return await File.ReadAllBytesAsync(path);
            }
            using (HttpResponseMessage r = await client.GetAsync(url))
            {
                if (!r.IsSuccessStatusCode) throw new HttpRequestException((int)r.StatusCode + " " + r.ReasonPhrase);
                return await r.Content.ReadAsByteArrayAsync();
            }
        }

        public string url { get { return address; } }
        public bool isDone { get { return task.IsCompleted; } }
        /// <summary>
        /// Jumps straight from 0 to 1 when the fetch ends; Unity's WWW reports the downloaded
        /// fraction in between.
        /// </summary>
        public float progress { get { return task.IsCompleted ? 1f : 0f; } }

        public string error
        {
            get
            {
                if (!task.IsCompleted || !task.IsFaulted) return null;
                Exception e = task.Exception.GetBaseException();
                return e is FileNotFoundException || e is DirectoryNotFoundException ? "Couldn't open file " + address : e.Message;
            }
        }

        public byte[] bytes
        {
            get
            {
                try { return task.Result; }
                catch (AggregateException) { return new byte[0]; }
            }
        }

        public string text { get { return Decode(bytes); } }

        public AssetBundle assetBundle
        {
            get
            {
                if (bundle == null && error == null && bytes.Length > 0) bundle = new AssetBundle { name = address };
                return bundle;
            }
        }

        /// <summary>
        /// Does nothing here, so a running fetch is neither stopped nor freed; Unity's Dispose
        /// aborts the download and releases it.
        /// </summary>
        public void Dispose() { }

        // UTF-8 text without its byte order mark.
        internal static string Decode(byte[] data)
        {
            int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(data, skip, data.Length - skip);
        }
    }
}
