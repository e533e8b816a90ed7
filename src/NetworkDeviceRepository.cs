/*
 * Provides create, read, update, delete and patch access to network-device records over the REST
 * repository base, always against the same endpoint. Each cancellable method hands the entity
 * type, options, endpoint and token to the matching generic base helper. Only UpdateAsync adds a
 * local check that the entity carries an id, which it then passes separately so the base can
 * address the record. Token-less async overloads forward to the cancellable ones with
 * CancellationToken.None, and the synchronous virtual readers call the base's blocking helpers
 * directly.
 */
namespace EvvaLin.Repositories.REST
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using HttpClients;
    using Models;

    public class NetworkDeviceRepository : Repository, INetworkDeviceRepository
    {
        /// <summary>
        /// Shared by every call in this class, async and synchronous alike.
        /// </summary>
        private string _endpoint = "NetworkDevices";

        public NetworkDeviceRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {
        }

        public async Task<NetworkDevice> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdAsync<NetworkDevice>(id, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<NetworkDevice>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<NetworkDevice>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<NetworkDevice>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<NetworkDevice>(options, _endpoint, cancelToken);
        }

        public async Task<NetworkDevice> AddAsync(NetworkDevice entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<NetworkDevice>(entity, options, _endpoint, cancelToken);
        }

        public async Task<NetworkDevice> UpdateAsync(NetworkDevice entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // Rejects a null or empty id before any request is built. Because the method is async,
            // the RepositoryException is stored in the returned task and raised when that task is
            // awaited, not at call time. A null entity would fail earlier, with a
            // NullReferenceException on entity.Id.
            if (string.IsNullOrEmpty(entity.Id))
            {
                throw new RepositoryException("Object must have valid id.");
            }

            // The id is passed alongside the whole entity so the base helper can target that
            // specific record.
            return await UpdateAsync<NetworkDevice>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<NetworkDevice> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<NetworkDevice>(id, options, _endpoint, cancelToken);
        }

        /// <summary>
        /// Without async, these forwarders hand back the task from the cancellable overload
        /// unchanged, so any exception from it still surfaces only when the task is awaited.
        /// </summary>
        public Task<NetworkDevice> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return GetByIdAsync(id, options, CancellationToken.None);
        }

        public Task<IEnumerable<NetworkDevice>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public Task<IEnumerable<NetworkDevice>> GetAllAsync(RepositoryQueryOptions options)
        {
            return GetAllAsync(options, CancellationToken.None);
        }

        public Task<NetworkDevice> AddAsync(NetworkDevice entity, RepositoryAddOptions options)
        {
            return AddAsync(entity, options, CancellationToken.None);
        }

        public Task<NetworkDevice> UpdateAsync(NetworkDevice entity, RepositoryUpdateOptions options)
        {
            return UpdateAsync(entity, options, CancellationToken.None);
        }

        public Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            return DeleteAsync(id, options, CancellationToken.None);
        }

        public Task<NetworkDevice> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return PatchAsync(id, options, CancellationToken.None);
        }


        /// <summary>
        /// Blocking counterparts of the async readers, marked virtual so subclasses can replace
        /// them; they pass no token and return only when the base call completes.
        /// </summary>
        public virtual NetworkDevice GetById(string id, RepositoryQueryOptions options)
        {
            return GetById<NetworkDevice>(id, options, _endpoint);
        }

        public virtual IEnumerable<NetworkDevice> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIds<NetworkDevice>(ids, options, _endpoint);
        }

        public virtual IEnumerable<NetworkDevice> GetAll(RepositoryQueryOptions options)
        {
            return GetAll<NetworkDevice>(options, _endpoint);
        }
    }
}
