// Stands in for the Unity engine: UnityEngine.WWW. The request is carried out when the WWW is
// made, so it is done at once: a file:// URL or a plain path is read from disk, an http:// or
// https:// URL is fetched for real (GET, or POST of a WWWForm). On failure error tells why and
// bytes is empty.
using System;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient();

        readonly string requestUrl;
        byte[] data = new byte[0];
        string failure;
        AssetBundle bundle;
        bool bundleRead;

        public WWW(string url)
            : this(url, null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            requestUrl = url;
            try
            {
                if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    Fetch(form);
                }
                else
                {
                    data = File.ReadAllBytes(LocalPath(url));
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is HttpRequestException || e is System.Threading.Tasks.TaskCanceledException || e is ArgumentException || e is NotSupportedException)
            {
                data = new byte[0];
                failure = e.Message;
            }
        }

        static string LocalPath(string url)
        {
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                // A query ("?p=...", to get past caches) is no part of the file's path.
                return Uri.UnescapeDataString(url.Substring("file://".Length).Split('?')[0]);
            }
            return url;
        }

        void Fetch(WWWForm form)
        {
            HttpResponseMessage response;
            if (form == null)
            {
                response = client.GetAsync(requestUrl).GetAwaiter().GetResult();
            }
            else
            {
                MultipartFormDataContent content = new MultipartFormDataContent();
                foreach (WWWForm.Part part in form.parts)
                {
                    ByteArrayContent file = new ByteArrayContent(part.data);
                    file.Headers.TryAddWithoutValidation("Content-Type", part.mimeType);
                    content.Add(file, part.fieldName, part.fileName);
                }
                response = client.PostAsync(requestUrl, content).GetAwaiter().GetResult();
            }
            using (response)
            {
                data = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
        }

        public string url
        {
            get { return requestUrl; }
        }

        public bool isDone
        {
            get { return true; }
        }

        public float progress
        {
            get { return 1f; }
        }

        public float uploadProgress
        {
            get { return 1f; }
        }

        public string error
        {
            get { return failure; }
        }

        public byte[] bytes
        {
            get { return data; }
        }

        public string text
        {
            get
            {
                string s = Encoding.UTF8.GetString(data);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }

        // A new texture from the downloaded PNG or JPEG.
        public Texture2D texture
        {
            get
            {
                Texture2D result = new Texture2D(2, 2);
                result.LoadImage(data);
                return result;
            }
        }

        // The downloaded bundle (read once), or null when the data is no bundle.
        public AssetBundle assetBundle
        {
            get
            {
                if (!bundleRead)
                {
                    bundleRead = true;
                    bundle = failure == null ? AssetBundle.Read(data, requestUrl) : null;
                }
                return bundle;
            }
        }

        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType)
        {
            return new AudioClip(Path.GetFileNameWithoutExtension(requestUrl), data);
        }

        public void Dispose()
        {
        }
    }
}
