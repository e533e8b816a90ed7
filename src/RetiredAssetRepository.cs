/*
 * Provides typed access to RetiredAsset records at the retiredassets endpoint, in async and
 * blocking forms, by forwarding to the Repository base helpers. Single-id and get-all async reads
 * go through this class's own GetByIdsAsync, so a change there affects all three async reads.
 * Update takes its URL id from the entity itself. Overloads without a token call the token-taking
 * ones with CancellationToken.None. The virtual sync methods block on the base's thread-pool
 * wrappers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories.REST
{
    public class RetiredAssetRepository : Repository, IRetiredAssetRepository
    {
        /// <summary>
        /// Endpoint path passed to every base helper call in this class.
        /// </summary>
        private string _endpoint = "retiredassets";

        public RetiredAssetRepository(HttpClients.IHttpClient automateHttpClient) : base (automateHttpClient) 
        {

        }

        #region Async
        public async Task<RetiredAsset> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // Reuses the list-based read with a one-item list. FirstOrDefault returns null when
            // the server sends back an empty array.
            return (await GetByIdsAsync(new List<string>() { id }, options, cancelToken)).FirstOrDefault();
        }

        public async Task<IEnumerable<RetiredAsset>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await base.GetByIdsAsync<RetiredAsset>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<RetiredAsset>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // An empty id list is passed on unchanged, so the query is built from the options
            // alone.
            return await GetByIdsAsync(new List<string>(), options, cancelToken);
        }

        public async Task<RetiredAsset> AddAsync(RetiredAsset entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            // Four arguments select the base class's generic AddAsync rather than this overload,
            // so the call does not recurse.
            return await AddAsync(entity, options, _endpoint, cancelToken);
        }

        public async Task<RetiredAsset> UpdateAsync(RetiredAsset entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // The URL id comes from entity.Id, so a null entity throws NullReferenceException
            // here, before any request and outside the RepositoryException wrapping. An entity
            // with a null Id yields the path retiredassets/ with nothing after the slash.
            return await UpdateAsync(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            await base.DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<RetiredAsset> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            // The explicit type argument and base. prefix route this to the generic patch helper.
            // That helper builds the JSON Patch body from options.Operations and deserializes the
            // response as one RetiredAsset.
            return await base.PatchAsync<RetiredAsset>(id, options, _endpoint, cancelToken);
        }

        public async Task<RetiredAsset> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            // Calls made through this. with CancellationToken.None resolve to the three-argument
            // overloads above, so both forms share one code path.
            return await this.GetByIdAsync(id, options, CancellationToken.None);
        }

        public async Task<IEnumerable<RetiredAsset>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await this.GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public async Task<IEnumerable<RetiredAsset>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await this.GetAllAsync(options, CancellationToken.None);
        }

        public async Task<RetiredAsset> AddAsync(RetiredAsset entity, RepositoryAddOptions options)
        {
            return await this.AddAsync(entity, options, CancellationToken.None);
        }

        public async Task<RetiredAsset> UpdateAsync(RetiredAsset entity, RepositoryUpdateOptions options)
        {
            return await this.UpdateAsync(entity, options, CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await this.DeleteAsync(id, options, CancellationToken.None);
        }

        public async Task<RetiredAsset> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await this.PatchAsync(id, options, CancellationToken.None);
        }
        #endregion

        #region Sync
        /// <summary>
        /// Virtual, so subclasses may override it. Each sync read blocks the calling thread until
        /// the base's Task.Run completes, and errors surface as AggregateException.
        /// </summary>
        public virtual RetiredAsset GetById(string id, RepositoryQueryOptions options)
        {
            return base.GetById<RetiredAsset>(id, options, _endpoint);
        }

        public virtual IEnumerable<RetiredAsset> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return base.GetByIds<RetiredAsset>(ids, options, _endpoint);
        }

        public virtual IEnumerable<RetiredAsset> GetAll(RepositoryQueryOptions options)
        {
            return base.GetAll<RetiredAsset>(options, _endpoint);
        }
        #endregion
    }
}
