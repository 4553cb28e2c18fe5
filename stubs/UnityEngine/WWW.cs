// Stand-in for Unity's engine (not rebuilt): WWW and WWWForm (http through HttpClient, files through the file system).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        internal List<Tuple<string, byte[], string, string>> files = new List<Tuple<string, byte[], string, string>>();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            files.Add(Tuple.Create(fieldName, contents, fileName, mimeType));
        }

        internal HttpContent ToContent()
        {
            if (files.Count == 0)
            {
                return new FormUrlEncodedContent(fields);
            }
            MultipartFormDataContent content = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> f in fields)
            {
                content.Add(new StringContent(f.Value), f.Key);
            }
            foreach (Tuple<string, byte[], string, string> f in files)
            {
                ByteArrayContent part = new ByteArrayContent(f.Item2);
                part.Headers.TryAddWithoutValidation("Content-Type", f.Item4);
                content.Add(part, f.Item1, f.Item3);
            }
            return content;
        }
    }

    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        volatile bool done;
        byte[] data = new byte[0];

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            Task.Run(() => Fetch(form));
        }

        public string url { get; private set; }
        public string error { get; private set; }

        public bool isDone
        {
            get { return done; }
        }

        public byte[] bytes
        {
            get { return data; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(data); }
        }

        async Task Fetch(WWWForm form)
        {
            try
            {
                if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    using (HttpResponseMessage res = form == null ? await client.GetAsync(url) : await client.PostAsync(url, form.ToContent()))
                    {
                        data = await res.Content.ReadAsByteArrayAsync();
                        if (!res.IsSuccessStatusCode)
                        {
                            error = (int)res.StatusCode + " " + res.ReasonPhrase;
                        }
                    }
                }
                else
                {
                    data = File.ReadAllBytes(url.StartsWith("file://") ? new Uri(url).LocalPath : url);
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            done = true;
        }

        public void Dispose()
        {
        }
    }
}
