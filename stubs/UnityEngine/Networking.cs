// Stand-in for Unity's web requests: not Unity. Makes the real HTTP request with HttpClient.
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
    }
}

namespace UnityEngine.Networking
{
    public interface IMultipartFormSection
    {
    }

    public class DownloadHandler
    {
        public byte[] data { get; internal set; }
        public string text => Encoding.UTF8.GetString(data);
    }

    public class UnityWebRequest
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly HttpRequestMessage message;

        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        // The URL is escaped as System.Uri does.
        UnityWebRequest(HttpMethod method, string url)
        {
            message = new HttpRequestMessage(method, new Uri(url));
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(HttpMethod.Get, uri);
        }

        /// <summary>
        /// The form sections are ignored and an empty multipart body is sent, unlike Unity, which
        /// sends the sections as the form.
        /// </summary>
        public static UnityWebRequest Post(string uri, List<IMultipartFormSection> multipartFormSections)
        {
            UnityWebRequest request = new UnityWebRequest(HttpMethod.Post, uri);
            request.message.Content = new MultipartFormDataContent();
            return request;
        }

        public void SetRequestHeader(string name, string value)
        {
            message.Headers.TryAddWithoutValidation(name, value);
        }

        /// <summary>
        /// Returns the finished request itself, unlike Unity, which returns a
        /// UnityWebRequestAsyncOperation that completes later.
        /// </summary>
        public UnityWebRequest SendWebRequest()
        {
            return Send();
        }

        // Sends the request and waits for its answer; a coroutine that yields it goes on after that.
        public UnityWebRequest Send()
        {
            try
            {
                using (HttpResponseMessage response = client.Send(message))
                {
                    responseCode = (long)response.StatusCode;
                    isHttpError = responseCode >= 400;
                    if (isHttpError)
                    {
                        error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                    }
                    MemoryStream body = new MemoryStream();
                    response.Content.ReadAsStream().CopyTo(body);
                    downloadHandler.data = body.ToArray();
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                isNetworkError = true;
                error = e.Message;
            }
            return this;
        }

        public void Dispose()
        {
            message.Dispose();
        }
    }
}
