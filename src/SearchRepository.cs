/*
 * Provides search records through the generic helpers of the Repository base class, with each call
 * carrying the endpoint segment searches. The cancellable async methods do the work, and each has
 * a twin without a token that passes CancellationToken.None. The three reads are also offered
 * synchronously as virtual methods. Besides what it inherits, the class holds only the endpoint
 * string.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.HttpClients;
using EvvaLin.Models;

namespace EvvaLin.Repositories.REST
{
    public class SearchRepository : Repository, ISearchRepository
    {
        public SearchRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {
        }

        /// <summary>
        /// Given as the endpoint argument to every inherited call here; the class never reassigns
        /// it.
        /// </summary>
        private string _endpoint = "searches";

        public async Task<Search> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // Delegates straight to the inherited generic by-id helper, which decides what a
            // missing id yields.
            return await GetByIdAsync<Search>(id, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<Search>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<Search>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<Search>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<Search>(options, _endpoint, cancelToken);
        }

        public async Task<Search> AddAsync(Search entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<Search>(entity, options, _endpoint, cancelToken);
        }

        public async Task<Search> UpdateAsync(Search entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // entity.Id supplies the request id, so entity must not be null and its Id must name
            // the search to update.
            return await UpdateAsync<Search>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            // The extra _endpoint argument is what sends this call to the inherited DeleteAsync;
            // without it, overload resolution would pick this method and it would recurse.
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<Search> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<Search>(id, options, _endpoint, cancelToken);
        }

        public async Task<Search> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            // With CancellationToken.None, the caller cannot cancel the forwarded request.
            return await GetByIdAsync(id, options, CancellationToken.None);
        }

        public async Task<IEnumerable<Search>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public async Task<IEnumerable<Search>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }

        public async Task<Search> AddAsync(Search entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }

        public async Task<Search> UpdateAsync(Search entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }

        public async Task<Search> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }

        /// <summary>
        /// Synchronous read, virtual for overriding, that calls the inherited helper directly
        /// rather than blocking on GetByIdAsync.
        /// </summary>
        public virtual Search GetById(string id, RepositoryQueryOptions options)
        {
            return GetById<Search>(id, options, _endpoint);
        }

        public virtual IEnumerable<Search> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIds<Search>(ids, options, _endpoint);
        }

        public virtual IEnumerable<Search> GetAll(RepositoryQueryOptions options)
        {
            return GetAll<Search>(options, _endpoint);
        }
    }
}
