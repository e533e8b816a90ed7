/*
 * Exposes group records through the inherited generic repository helpers, passing the resource
 * name held in _endpoint on every call. The cancellable async methods do the work. The old-region
 * members either forward to them with CancellationToken.None or call the inherited synchronous
 * helpers directly.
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
    public class GroupRepository : Repository, IGroupRepository
    {
        /// <summary>
        /// Resource name given to each inherited helper call. Changing it moves every operation of
        /// this repository to another collection.
        /// </summary>
        private string _endpoint = "groups";

        public GroupRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {
        }

        public async Task<Group> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // The explicit type argument makes this resolve to the inherited generic helper
            // instead of recursing into this method.
            return await GetByIdAsync<Group>(id, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<Group>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<Group>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<Group>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<Group>(options, _endpoint, cancelToken);
        }

        public async Task<Group> AddAsync(Group entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<Group>(entity, options, _endpoint, cancelToken);
        }

        public async Task<Group> UpdateAsync(Group entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // The update key is taken from entity.Id, so the entity must already carry its
            // identifier. A null entity throws NullReferenceException, which this async method
            // reports through a faulted task.
            return await UpdateAsync<Group>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            // Passing the endpoint as a fourth argument binds this call to the inherited delete,
            // not to an overload of this class.
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<Group> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<Group>(id, options, _endpoint, cancelToken);
        }

        #region Old Repository Members
        /// <summary>
        /// Kept for older callers. Each async member here forwards with CancellationToken.None, so
        /// its request cannot be cancelled.
        /// </summary>
        public async Task<Group> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, CancellationToken.None);
        }

        public async Task<IEnumerable<Group>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public async Task<IEnumerable<Group>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }

        public async Task<Group> AddAsync(Group entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }

        public async Task<Group> UpdateAsync(Group entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }

        public async Task<Group> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }

        /// <summary>
        /// Blocking calls straight to the inherited synchronous helpers. They are virtual so a
        /// subclass or test double can substitute them.
        /// </summary>
        public virtual Group GetById(string id, RepositoryQueryOptions options)
        {
            return GetById<Group>(id, options, _endpoint);
        }

        public virtual IEnumerable<Group> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIds<Group>(ids, options, _endpoint);
        }

        public virtual IEnumerable<Group> GetAll(RepositoryQueryOptions options)
        {
            return GetAll<Group>(options, _endpoint);
        }
        #endregion Old Repository Members
    }
}
