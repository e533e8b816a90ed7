/*
 * Serves link records read-only through the inherited generic helpers, with the resource name
 * taken from _endpoint. Lookup by id, by several ids and of everything pass through to those
 * helpers. Add, update, delete and patch throw NotSupportedException. Because those methods are
 * marked async, the exception is stored in the returned task rather than thrown at the call, so
 * callers see it only when they await.
 */
using EvvaLin.HttpClients;
using EvvaLin.Models;
using EvvaLin.Repositories.REST;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace EvvaLin.Repositories.REST
{
    public class LinkRepository : Repository, ILinkRepository
    {
        /// <summary>
        /// Resource name passed to the inherited read helpers. The write methods never use it.
        /// </summary>
        private string _endpoint = "links";

        public LinkRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {

        }

        public async Task<Link> GetByIdAsync(string id, RepositoryQueryOptions options, System.Threading.CancellationToken cancelToken)
        {
            // The explicit type argument binds this to the inherited generic helper, so it does
            // not call itself.
            return await GetByIdAsync<Link>(id, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<Link>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, System.Threading.CancellationToken cancelToken)
        {
            return await GetByIdsAsync<Link>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<Link>> GetAllAsync(RepositoryQueryOptions options, System.Threading.CancellationToken cancelToken)
        {
            return await GetAllAsync<Link>(options, _endpoint, cancelToken);
        }

        public async Task<Link> AddAsync(Link entity, RepositoryAddOptions options, System.Threading.CancellationToken cancelToken)
        {
            // Writes are refused. Since this method is async, the caller receives a faulted task,
            // and awaiting it rethrows NotSupportedException.
            throw new NotSupportedException();
        }

        public async Task<Link> UpdateAsync(Link entity, RepositoryUpdateOptions options, System.Threading.CancellationToken cancelToken)
        {
            throw new NotSupportedException();
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, System.Threading.CancellationToken cancelToken)
        {
            throw new NotSupportedException();
        }

        public async Task<Link> PatchAsync(string id, RepositoryPatchOptions options, System.Threading.CancellationToken cancelToken)
        {
            throw new NotSupportedException();
        }

        #region Old Repository Members
        /// <summary>
        /// Older signatures forwarding with CancellationToken.None. The read overloads behave like
        /// the cancellable ones except they cannot be cancelled.
        /// </summary>
        public async Task<Link> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, System.Threading.CancellationToken.None);
        }

        public async Task<IEnumerable<Link>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, System.Threading.CancellationToken.None);
        }

        public async Task<IEnumerable<Link>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// This forwards to the refusing overload above, so it too yields a task faulted with
        /// NotSupportedException.
        /// </summary>
        public async Task<Link> AddAsync(Link entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, System.Threading.CancellationToken.None);
        }

        public async Task<Link> UpdateAsync(Link entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, System.Threading.CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, System.Threading.CancellationToken.None);
        }

        public async Task<Link> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, System.Threading.CancellationToken.None);
        }
        #endregion Old Repository Members
    }
}
