// Stand-in for Unity's UnityEngine.WWW and UnityEngine.WWWForm (the host engine is not rebuilt):
// no network. A request is answered at once: a file:// URL from that file on disk, any other URL
// from the file in HostLoop.WebFolder named after the URL's last path segment (query dropped),
// and with a "404 Not Found" error when there is no such file. Form fields are not sent anywhere.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        public void AddField(string fieldName, string value)
        {
            fields[fieldName] = value;
        }
    }

    public class WWW : IDisposable
    {
        private readonly byte[] data;
        private readonly string errorText;

        public WWW(string url)
        {
            string file = LocalFile(url);
            if (file != null && File.Exists(file))
            {
                data = File.ReadAllBytes(file);
            }
            else
            {
                errorText = "404 Not Found";
            }
        }

        public WWW(string url, WWWForm form) : this(url)
        {
        }

        private static string LocalFile(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                return Uri.UnescapeDataString(url.Substring("file://".Length));
            }
            string path = url;
            int cut = path.IndexOfAny(new[] { '?', '#' });
            if (cut >= 0)
            {
                path = path.Substring(0, cut);
            }
            string segment = path.TrimEnd('/');
            segment = segment.Substring(segment.LastIndexOf('/') + 1);
            return segment.Length == 0 ? null : Path.Combine(HostLoop.WebFolder, Uri.UnescapeDataString(segment));
        }

        public string error
        {
            get { return errorText; }
        }

        public string text
        {
            get { return data != null ? Encoding.UTF8.GetString(data) : string.Empty; }
        }

        public Texture2D texture
        {
            get { return data != null ? Texture2D.FromBytes(data) : null; }
        }

        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }

        public void Dispose()
        {
        }
    }
}
