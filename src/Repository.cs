/*
 * Holds the shared HTTP plumbing behind the typed repositories. Each helper takes an entity type
 * and an endpoint string, builds a URL through ServerCommunication.CreateUrl and sends it through
 * the injected IHttpClient. All reads reach GetEntitiesAsync, with the single-id and get-all
 * variants passing a one-item or empty id list. Writes go to add, update, delete and patch
 * implementations that target either the endpoint or endpoint/id. Every response except a delete
 * passes through ProcessResponseAsync, which turns status codes into repository exceptions and
 * deserializes the JSON body with Json.NET.
 */
using EvvaLin.Repositories.REST.RepositoryExceptions;
using EvvaLin.Repositories.REST.ServerCommunication;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace EvvaLin.Repositories.REST
{
    public class Repository
    {
        #region CTOR
        /// <summary>
        /// The same client serves every request this instance makes and is also handed to
        /// CreateUrl, so URL building depends on it as well.
        /// </summary>
        protected readonly HttpClients.IHttpClient _automateHttpClient;

        public Repository(HttpClients.IHttpClient automateHttpClient) 
        {
            _automateHttpClient = automateHttpClient;
        }
        #endregion

        #region Async
        protected async Task<IEnumerable<TEntity>> GetByIdsAsync<TEntity>(IEnumerable<string> ids, RepositoryQueryOptions options, string endpoint, CancellationToken cancelToken)
        {
            return await GetEntitiesAsync<TEntity>(ids, options, endpoint, cancelToken);
        }

        protected async Task<TEntity> GetByIdAsync<TEntity>(string id, RepositoryQueryOptions options, string endpoint, CancellationToken cancelToken)
        {
            // Wraps the id in a one-item list. FirstOrDefault yields default(TEntity), null for
            // reference types, when the server returns an empty array.
            return (await GetByIdsAsync<TEntity>(new List<string>() { id }, options, endpoint, cancelToken)).FirstOrDefault();
        }

        protected async Task<IEnumerable<TEntity>> GetAllAsync<TEntity>(RepositoryQueryOptions options, string endpoint, CancellationToken cancelToken)
        {
            // Sends an empty id list, leaving ProcessOptions to build the query from the options
            // alone.
            return await GetByIdsAsync<TEntity>(new List<string>(), options, endpoint, cancelToken);
        }

        protected async Task<TEntity> AddAsync<TEntity>(TEntity entity, RepositoryAddOptions options, string endpoint, CancellationToken cancelToken)
        {
            return await AddEntityAsync(entity, endpoint, cancelToken);
        }

        protected async Task<TEntity> UpdateAsync<TEntity>(TEntity entity, RepositoryUpdateOptions options, string id, string endpoint, CancellationToken cancelToken)
        {
            // Note the argument order: the implementation takes endpoint before id, the reverse of
            // this method's own parameters.
            return await UpdateEntityAsync(entity, endpoint, id, cancelToken);
        }

        protected async Task DeleteAsync(string id, RepositoryDeleteOptions options, string endpoint, CancellationToken cancelToken)
        {
            await DeleteEntityAsync(endpoint, id, cancelToken);
        }

        protected async Task<TEntity> PatchAsync<TEntity>(string id, RepositoryPatchOptions options, string endpoint, CancellationToken cancelToken)
        {
            return await PatchEntityAsync<TEntity>(options, endpoint, id, cancelToken);
        }
        #endregion

        #region Sync
        protected IEnumerable<TEntity> GetByIds<TEntity>(IEnumerable<string> ids, RepositoryQueryOptions options, string endpoint)
        {
            // Task.Run moves the async call onto the thread pool and .Result blocks the caller
            // until it ends. Failures arrive wrapped in an AggregateException rather than as a
            // bare RepositoryException, and the request cannot be cancelled.
            return Task.Run(() => { return GetEntitiesAsync<TEntity>(ids, options, endpoint, CancellationToken.None); }).Result;
        }

        protected TEntity GetById<TEntity>(string id, RepositoryQueryOptions options, string endpoint)
        {
            return GetByIds<TEntity>(new List<string>() { id }, options, endpoint).FirstOrDefault();
        }

        protected IEnumerable<TEntity> GetAll<TEntity>(RepositoryQueryOptions options, string endpoint)
        {
            return GetByIds<TEntity>(new List<string>(), options, endpoint);
        }
        #endregion

        #region Impl
        private async Task<IEnumerable<TEntity>> GetEntitiesAsync<TEntity>(IEnumerable<string> ids, RepositoryQueryOptions options, string endpoint, CancellationToken cancelToken)
        {
            HttpResponseMessage response;

            try
            {
                // URL building sits inside the try, so a failure in ProcessOptions or CreateUrl is
                // reported the same way as a failed request.
                var url = ServerCommunication.ServerCommunication.CreateUrl(_automateHttpClient, endpoint, ServerCommunication.ServerCommunication.ProcessOptions(options, ids));
                response = await _automateHttpClient.GetAsync(url, null, cancelToken);
            }
            catch (Exception ex)
            {
                // Catching Exception also catches any cancellation exception the client throws
                // when cancelToken fires, so cancellation reaches the caller as a
                // RepositoryException with the original as inner exception.
                throw new RepositoryException("Failed to complete request.", ex);
            }

            // Kept outside the try so that RepositoryNotAuthenticatedException and status-code
            // errors reach the caller unwrapped. The body is deserialized as IEnumerable<TEntity>.
            return await ProcessResponseAsync<IEnumerable<TEntity>>(response);
        }

        private async Task<TEntity> AddEntityAsync<TEntity>(TEntity entity, string endpoint, CancellationToken cancelToken)
        {
            HttpResponseMessage response;

            try
            {
                // Posts to the bare endpoint, with no id segment and no query options.
                var url = ServerCommunication.ServerCommunication.CreateUrl(_automateHttpClient, endpoint, null);
                response = await _automateHttpClient.PostAsync(url, entity, null, cancelToken);
            }
            catch (Exception ex)
            {
                throw new RepositoryException("Failed to complete request.", ex);
            }

            return await ProcessResponseAsync<TEntity>(response);
        }

        private async Task<TEntity> UpdateEntityAsync<TEntity>(TEntity entity, string endpoint, string id, CancellationToken cancelToken)
        {
            HttpResponseMessage response;

            try
            {
                // Example: endpoint retiredassets and id 42 give the path retiredassets/42, which
                // is then passed to CreateUrl.
                var url = ServerCommunication.ServerCommunication.CreateUrl(_automateHttpClient, $"{endpoint}/{id}", null);
                response = await _automateHttpClient.PutAsync(url, entity, null, cancelToken);
            }
            catch (Exception ex)
            {
                throw new RepositoryException("Failed to complete request.", ex);
            }

            return await ProcessResponseAsync<TEntity>(response);
        }

        private async Task DeleteEntityAsync(string endpoint, string id, CancellationToken cancelToken)
        {
            HttpResponseMessage response;

            try
            {
                var url = ServerCommunication.ServerCommunication.CreateUrl(_automateHttpClient, $"{endpoint}/{id}", null);
                response = await _automateHttpClient.DeleteAsync(url, null, cancelToken);
            }
            catch (Exception ex)
            {
                throw new RepositoryException("Failed to complete request.", ex);
            }

            // A delete reads no body, so it repeats ProcessResponseAsync's status handling inline:
            // 401 becomes RepositoryNotAuthenticatedException and any other non-2xx status becomes
            // RepositoryException.
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    throw new RepositoryNotAuthenticatedException("Unauthorized");
                }

                throw new RepositoryException($"Failed to complete request. Reuqest returned status code {response.StatusCode} - {response.ReasonPhrase}");
            }
        }

        private async Task<TEntity> PatchEntityAsync<TEntity>(RepositoryPatchOptions options, string endpoint, string id, CancellationToken cancelToken)
        {
            // The PatchOp list is built before the try. An invalid patch type or an empty path
            // therefore throws its RepositoryException before any request is sent, and that
            // exception is not rewrapped.
            var patchMsgBody = options.Operations.Select(op => new PatchOp(op)).ToList();

            HttpResponseMessage response;

            try
            {
                var url = ServerCommunication.ServerCommunication.CreateUrl(_automateHttpClient, $"{endpoint}/{id}", null);
                // The request body is the PatchOp list, one entry per operation in the order the
                // options give them.
                response = await _automateHttpClient.PatchAsync(url, patchMsgBody, null, cancelToken);
            }
            catch (Exception ex)
            {
                throw new RepositoryException("Failed to complete request.", ex);
            }

            return await ProcessResponseAsync<TEntity>(response);
        }

        protected static async Task<TEntity> ProcessResponseAsync<TEntity>(HttpResponseMessage response)
        {
            // IsSuccessStatusCode covers 200 through 299. Any other status is rejected before the
            // body is read.
            if (!response.IsSuccessStatusCode)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    throw new RepositoryNotAuthenticatedException("Unauthorized");
                }

                // Example: a 404 with reason phrase Not Found produces "status code NotFound - Not
                // Found", because StatusCode prints as its enum name.
                throw new RepositoryException($"Failed to complete request. Request returned status code {response.StatusCode} - {response.ReasonPhrase}");
            }

            var content = await response.Content.ReadAsStringAsync();

            try
            {
                // A JSON body whose shape does not fit TEntity ends up here as a
                // RepositoryException, with the Json.NET error as its inner exception.
                return JsonConvert.DeserializeObject<TEntity>(content);
            }
            catch (Exception ex)
            {
                throw new RepositoryException("Failed to desserialize objects.", ex);
            }
        }
        #endregion
    }

    #region Classes
    /// <summary>
    /// One JSON Patch entry with an op, a path and a value. The constructor validates a
    /// RepositoryPatchOperation and maps it into these three properties.
    /// </summary>
    class PatchOp
    {
        #region Object-level Values

        public string Op { get; set; }
        public string Path { get; set; }
        public object Value { get; set; }

        #endregion

        #region CTOR

        public PatchOp(RepositoryPatchOperation op)
        {
            // Maps the repository's operation kinds onto JSON Patch op names. Delete becomes the
            // standard remove, and any other enum value is rejected.
            switch (op.PatchType)
            {
                case RepositoryPatchOperationType.Add:
                    Op = "add";
                    break;

                case RepositoryPatchOperationType.Replace:
                    Op = "replace";
                    break;

                case RepositoryPatchOperationType.Delete:
                    Op = "remove";
                    break;

                default:
                    throw new RepositoryException("Invalid patch type.");
            }

            // A null or empty path is refused. Value is copied without any check, so a null value
            // is accepted even for add or replace.
            if (string.IsNullOrEmpty(op.Path))
            {
                throw new RepositoryException("Patch operation must have a path.");
            }

            Path = op.Path;
            Value = op.Value;
        }
        #endregion
    }
    #endregion
}
