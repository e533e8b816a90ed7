/*
 * Serves cache-control records for reading only. The three query methods pass through to the
 * Repository base class with the endpoint in _endpoint, while add, update, delete and patch reject
 * every call with NotSupportedException. Each operation also has an overload without a
 * CancellationToken, which forwards with CancellationToken.None. The class is internal, so only
 * code in the same assembly can construct it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.HttpClients;
using EvvaLin.Models;

namespace EvvaLin.Repositories.REST
{
    internal class CacheControlRepository : Repository, ICacheControlRepository
    {
        /// <summary>
        /// Endpoint passed to each base query call.
        /// </summary>
        private string _endpoint = "cachecontrol";
        public CacheControlRepository(IHttpClient automateHttpClient) : base(automateHttpClient) { }
        /// <summary>
        /// Returns whatever the base generic lookup yields for this id under the endpoint.
        /// </summary>
        public async Task<CacheControl> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await base.GetByIdAsync<CacheControl>(id, options, _endpoint, cancelToken);
        }
        public async Task<IEnumerable<CacheControl>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await base.GetByIdsAsync<CacheControl>(ids, options, _endpoint, cancelToken);
        }
        public async Task<IEnumerable<CacheControl>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await base.GetAllAsync<CacheControl>(options, _endpoint, cancelToken);
        }
        /// <summary>
        /// Because the method is async, the NotSupportedException is not thrown at the call itself.
        /// It is stored in the returned task and raised when the caller awaits it, so a caller that
        /// never awaits sees no error.
        /// </summary>
        public async Task<CacheControl> AddAsync(CacheControl entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            throw new NotSupportedException("Not Supported");
        }
        public async Task<CacheControl> UpdateAsync(CacheControl entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            throw new NotSupportedException("Not Supported");
        }
        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            throw new NotSupportedException("Not Supported");
        }
        public async Task<CacheControl> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            throw new NotSupportedException("Not Supported");
        }
        /// <summary>
        /// Forwards with CancellationToken.None, so nothing the caller holds can cancel this query.
        /// </summary>
        public async Task<CacheControl> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, System.Threading.CancellationToken.None);
        }
        public async Task<IEnumerable<CacheControl>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, System.Threading.CancellationToken.None);
        }
        public async Task<IEnumerable<CacheControl>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, System.Threading.CancellationToken.None);
        }
        /// <summary>
        /// Still forwards to the rejecting overload, so awaiting this one also raises
        /// NotSupportedException.
        /// </summary>
        public async Task<CacheControl> AddAsync(CacheControl entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, System.Threading.CancellationToken.None);
        }
        public async Task<CacheControl> UpdateAsync(CacheControl entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, System.Threading.CancellationToken.None);
        }
        /// <summary>
        /// Forwards to the rejecting delete, and awaiting here rethrows its NotSupportedException
        /// to this caller.
        /// </summary>
        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, System.Threading.CancellationToken.None);
            return;
        }
        public async Task<CacheControl> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, System.Threading.CancellationToken.None);
        }
    }
}
