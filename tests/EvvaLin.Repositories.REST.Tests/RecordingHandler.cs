using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.HttpClients;
using Xunit;

namespace EvvaLin.Repositories.REST.Tests
{
    /// <summary>
    /// Records each request (method, url, body) and answers with the status and body the test
    /// sets, or throws the failure the test sets.
    /// </summary>
    public class RecordingHandler : HttpMessageHandler
    {
        public const string Base = "http://server/api/";

        public List<(HttpMethod Method, Uri Url, string Body)> Requests { get; } = new List<(HttpMethod, Uri, string)>();
        public HttpStatusCode Status { get; set; } = HttpStatusCode.OK;
        public string Reply { get; set; } = "[]";
        public Exception Failure { get; set; }

        public IHttpClient Client()
        {
            return new JsonHttpClient(new HttpClient(this) { BaseAddress = new Uri(Base) });
        }

        /// <summary>
        /// Checks the method and path (below the base address) of the last request and hands it
        /// back.
        /// </summary>
        public (HttpMethod Method, Uri Url, string Body) AssertLast(HttpMethod method, string path)
        {
            var request = Requests[Requests.Count - 1];
            Assert.Equal(method, request.Method);
            Assert.Equal(Base + path, request.Url.GetLeftPart(UriPartial.Path));
            return request;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            if (Failure != null)
            {
                throw Failure;
            }
            var body = request.Content == null ? null : await request.Content.ReadAsStringAsync();
            Requests.Add((request.Method, request.RequestUri, body));
            return new HttpResponseMessage(Status) { Content = new StringContent(Reply) };
        }
    }
}
