/*
 * Every public method builds its request through SendRequestAsync, the one place that touches the
 * wrapped HttpClient, so headers, content and cancellation work the same for all verbs. Bodies
 * become JSON text through Newtonsoft.Json, and a null body is sent as the literal null. Headers
 * given per call reach only that request, while those set on the HttpClient reach all.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace EvvaLin.HttpClients
{
    /// <summary>
    /// Sends each request through a System.Net.Http.HttpClient, whose BaseAddress and
    /// Authorization header the caller sets; bodies go as JSON. The response comes back as it
    /// came, whatever its status.
    /// </summary>
    public class JsonHttpClient : IHttpClient
    {
        private readonly HttpClient _httpClient;

        /// <summary>
        /// The HttpClient is kept as passed and never disposed here, so the caller owns its
        /// lifetime.
        /// </summary>
        public JsonHttpClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public Uri BaseAddress
        {
            get { return _httpClient.BaseAddress; }
        }

        public Task<HttpResponseMessage> GetAsync(string url, IDictionary<string, string> headers = null, CancellationToken cancelToken = default(CancellationToken))
        {
            return SendRequestAsync(HttpMethod.Get, url, null, headers, cancelToken);
        }

        public Task<HttpResponseMessage> PostAsync<TBody>(string url, TBody body, IDictionary<string, string> headers = null, CancellationToken cancelToken = default(CancellationToken))
        {
            return SendRequestAsync(HttpMethod.Post, url, ToJsonContent(body), headers, cancelToken);
        }

        public Task<HttpResponseMessage> PutAsync<TBody>(string url, TBody body, IDictionary<string, string> headers = null, CancellationToken cancelToken = default(CancellationToken))
        {
            return SendRequestAsync(HttpMethod.Put, url, ToJsonContent(body), headers, cancelToken);
        }

        public Task<HttpResponseMessage> PatchAsync<TBody>(string url, TBody body, IDictionary<string, string> headers = null, CancellationToken cancelToken = default(CancellationToken))
        {
            return SendRequestAsync(HttpMethod.Patch, url, ToJsonContent(body), headers, cancelToken);
        }

        public Task<HttpResponseMessage> DeleteAsync(string url, IDictionary<string, string> headers = null, CancellationToken cancelToken = default(CancellationToken))
        {
            return SendRequestAsync(HttpMethod.Delete, url, null, headers, cancelToken);
        }

        /// <summary>
        /// Unlike the verb methods, this always attaches a JSON body, sends no extra headers and
        /// cannot be cancelled.
        /// </summary>
        public Task<HttpResponseMessage> SendAsync<TBody>(HttpMethod method, string url, TBody body)
        {
            return SendRequestAsync(method, url, ToJsonContent(body), null, CancellationToken.None);
        }

        private Task<HttpResponseMessage> SendRequestAsync(HttpMethod method, string url, HttpContent content, IDictionary<string, string> headers, CancellationToken cancelToken)
        {
            // The url may be relative, resolved against the HttpClient's BaseAddress, or absolute;
            // content is null for GET and DELETE.
            var request = new HttpRequestMessage(method, url) { Content = content };
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    // Headers.Add throws for content headers such as Content-Type, which belong on
                    // the content, not the request.
                    request.Headers.Add(header.Key, header.Value);
                }
            }
            return _httpClient.SendAsync(request, cancelToken);
        }

        private static HttpContent ToJsonContent<TBody>(TBody body)
        {
            // These methods are not async, so a body Newtonsoft.Json cannot serialize throws
            // straight from the calling method instead of faulting the returned task; the
            // Content-Type sent is application/json; charset=utf-8.
            return new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        }
    }
}
