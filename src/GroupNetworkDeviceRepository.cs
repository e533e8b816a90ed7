/*
 * Exposes group-to-network-device records through the inherited generic repository helpers, always
 * passing the resource name held in _endpoint. The cancellable async methods carry the real calls.
 * The old region adapts older signatures: async ones forward with CancellationToken.None, and
 * blocking ones go to the inherited synchronous helpers. Deleting by a group and device pair
 * derives a single hashed key from both ids and then reuses the plain delete by id.
 */
using EvvaLin.HttpClients;
using EvvaLin.Models;
using EvvaLin.Repositories.REST;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace EvvaLin.Repositories.REST
{
    public class GroupNetworkDeviceRepository : Repository, IGroupNetworkDeviceRepository
    {
        /// <summary>
        /// Resource name passed with every inherited helper call in this class. All operations,
        /// including the hashed delete, target this one collection.
        /// </summary>
        private string _endpoint = "groupnetworkdevices";

        public GroupNetworkDeviceRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {
        }

        public async Task<GroupNetworkDevice> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // The explicit type argument selects the inherited generic helper, so this does not
            // call itself.
            return await GetByIdAsync<GroupNetworkDevice>(id, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<GroupNetworkDevice>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<GroupNetworkDevice>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<GroupNetworkDevice>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<GroupNetworkDevice>(options, _endpoint, cancelToken);
        }

        public async Task<GroupNetworkDevice> AddAsync(GroupNetworkDevice entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<GroupNetworkDevice>(entity, options, _endpoint, cancelToken);
        }

        public async Task<GroupNetworkDevice> UpdateAsync(GroupNetworkDevice entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // The key for the update is read from entity.Id, so the entity must already have an
            // identifier. A null entity gives NullReferenceException, which the async method turns
            // into a faulted task.
            return await UpdateAsync<GroupNetworkDevice>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            // With the endpoint as a fourth argument, this binds to the inherited delete rather
            // than to an overload declared here.
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<GroupNetworkDevice> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<GroupNetworkDevice>(id, options, _endpoint, cancelToken);
        }

        #region Old Repository Members
        /// <summary>
        /// Older signatures without a token. Each passes CancellationToken.None to the cancellable
        /// overload above, so work started here cannot be cancelled.
        /// </summary>
        public async Task<GroupNetworkDevice> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, CancellationToken.None);
        }

        public async Task<IEnumerable<GroupNetworkDevice>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public async Task<IEnumerable<GroupNetworkDevice>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }

        public async Task<GroupNetworkDevice> AddAsync(GroupNetworkDevice entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }

        public async Task<GroupNetworkDevice> UpdateAsync(GroupNetworkDevice entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }

        /// <summary>
        /// Deletes a device's membership in a group using only the two ids. The key is the MD5
        /// digest of groupId, a hyphen and deviceId, rendered as lowercase hex.
        /// </summary>
        public async Task DeleteAsync(string deviceId, string groupId, RepositoryDeleteOptions options)
        {
            using (MD5 md5 = MD5.Create())
            {
                // groupId must come first. For groupId "g1" and deviceId "d3" the hashed text is
                // "g1-d3", whereas "d3-g1" would give a different key.
                var combinedIdBytes = Encoding.UTF8.GetBytes($"{groupId}-{deviceId}");
                // The "x2" format writes each of the 16 digest bytes as two lowercase hex digits,
                // padded with zero, so the key always has 32 characters.
                var hash = string.Join(string.Empty, md5.ComputeHash(combinedIdBytes).Select(b => b.ToString("x2")));
                // The delete runs through the token-less overload, so it cannot be cancelled.
                // Because the await is inside the using block, the MD5 instance is disposed only
                // after the delete finishes.
                await DeleteAsync(hash, options);
            }
        }

        public async Task<GroupNetworkDevice> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }

        /// <summary>
        /// Synchronous versions calling the inherited blocking helpers. Being virtual, they can be
        /// overridden by a subclass or test double.
        /// </summary>
        public virtual GroupNetworkDevice GetById(string id, RepositoryQueryOptions options)
        {
            return GetById<GroupNetworkDevice>(id, options, _endpoint);
        }

        public virtual IEnumerable<GroupNetworkDevice> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIds<GroupNetworkDevice>(ids, options, _endpoint);
        }

        public virtual IEnumerable<GroupNetworkDevice> GetAll(RepositoryQueryOptions options)
        {
            return GetAll<GroupNetworkDevice>(options, _endpoint);
        }
        #endregion Old Repository Members
    }
}
