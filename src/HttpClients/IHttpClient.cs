/*
 * Declares the HTTP calls the repositories send through: one method each for GET, POST, PUT, PATCH
 * and DELETE, each with optional headers and a cancellation token, plus a general send for any
 * method.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace EvvaLin.HttpClients
{
    /// <summary>
    /// Sends the repositories' requests to the back-end server. Every call answers with the
    /// response as it came; the repositories read its status themselves.
    /// </summary>
    public interface IHttpClient
    {
        Uri BaseAddress { get; }

        /// <summary>
        /// Omitting the token passes default(CancellationToken), which never signals, so the call
        /// cannot be cancelled.
        /// </summary>
        Task<HttpResponseMessage> GetAsync(string url, IDictionary<string, string> headers = null, CancellationToken cancelToken = default(CancellationToken));

        /// <summary>
        /// The body is a typed object rather than prepared HttpContent, so turning it into request
        /// content is left to the implementation.
        /// </summary>
        Task<HttpResponseMessage> PostAsync<TBody>(string url, TBody body, IDictionary<string, string> headers = null, CancellationToken cancelToken = default(CancellationToken));

        Task<HttpResponseMessage> PutAsync<TBody>(string url, TBody body, IDictionary<string, string> headers = null, CancellationToken cancelToken = default(CancellationToken));

        Task<HttpResponseMessage> PatchAsync<TBody>(string url, TBody body, IDictionary<string, string> headers = null, CancellationToken cancelToken = default(CancellationToken));

        Task<HttpResponseMessage> DeleteAsync(string url, IDictionary<string, string> headers = null, CancellationToken cancelToken = default(CancellationToken));

        /// <summary>
        /// Unlike the verb methods, this takes neither headers nor a cancellation token.
        /// </summary>
        Task<HttpResponseMessage> SendAsync<TBody>(HttpMethod method, string url, TBody body);
    }
}
