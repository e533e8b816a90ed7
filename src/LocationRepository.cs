/*
 * Manages location records through the inherited generic helpers, exposing two families of methods
 * over the same resource name in _endpoint. The Location-named methods take integer ids and turn
 * them into text. The IRepository members take string ids and return the helper's task directly.
 * Both families reach the same inherited calls, so they differ mainly in id type and in when
 * argument errors appear.
 */
using EvvaLin.HttpClients;
using EvvaLin.Models;
using EvvaLin.Repositories.REST;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace EvvaLin.Repositories.REST
{
    public class LocationRepository : Repository, ILocationRepository
    {
        private string _endpoint = "locations";
        public LocationRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {

        }
        public async Task<Location> GetLocationAsync(int id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // The integer id is converted to its decimal text, so id 42 is requested as "42".
            return await GetByIdAsync<Location>(id.ToString(), options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<Location>> GetLocationListAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // Fetches the list through the by-ids helper with an empty id list, not through
            // GetAllAsync. Any difference between the two results comes from how the inherited
            // helpers treat these requests.
            return await GetByIdsAsync<Location>(new List<string>(), options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<Location>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<Location>(options, _endpoint, cancelToken);
        }

        public async Task<Location> AddLocationAsync(Location entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<Location>(entity, options, _endpoint, cancelToken);
        }

        public async Task<Location> UpdateLocationAsync(Location entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // The key is entity.Id converted to text. A null entity raises NullReferenceException,
            // which this async method reports as a faulted task.
            return await UpdateAsync<Location>(entity, options, entity.Id.ToString(), _endpoint, cancelToken);
        }

        public async Task DeleteLocationAsync(int id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            await DeleteAsync(id.ToString(), options, _endpoint, cancelToken);
        }

        public async Task<Location> PatchLocationAsync(int id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<Location>(id.ToString(), options, _endpoint, cancelToken);
        }

        #region IRepository implementation
        /// <summary>
        /// Without async or await, these members hand back the helper's own task. The token
        /// defaults to an uncancelled one when omitted.
        /// </summary>
        public Task<Location> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken = default(CancellationToken))
        {
            // Calling ToString on a string id returns the same text. A null id, though, throws
            // NullReferenceException at the call itself, before any task exists.
            return GetByIdAsync<Location>(id.ToString(), options, _endpoint, cancelToken);
        }

        public Task<IEnumerable<Location>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken = default(CancellationToken))
        {
            return GetByIdsAsync<Location>(ids, options, _endpoint, cancelToken);
        }

        public Task<Location> AddAsync(Location entity, RepositoryAddOptions options, CancellationToken cancelToken = default(CancellationToken))
        {
            return AddAsync<Location>(entity, options, _endpoint, cancelToken);
        }

        public Task<Location> UpdateAsync(Location entity, RepositoryUpdateOptions options, CancellationToken cancelToken = default(CancellationToken))
        {
            // Unlike UpdateLocationAsync, a null entity throws here synchronously, because this
            // method is not async and dereferences entity.Id before the helper returns a task.
            return UpdateAsync<Location>(entity, options, entity.Id.ToString(), _endpoint, cancelToken);
        }

        public Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken = default(CancellationToken))
        {
            // Passes the string id through unchanged, so callers holding an integer id must
            // convert it themselves or use DeleteLocationAsync.
            return DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public Task<Location> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken = default(CancellationToken))
        {
            return PatchAsync<Location>(id, options, _endpoint, cancelToken);
        }
        #endregion IRepository implementation
    }
}
