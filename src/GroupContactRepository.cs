/*
 * Exposes group-contact records through the inherited generic repository helpers, always passing
 * the resource name held in _endpoint. The cancellable async methods do the work. The members in
 * the old region either forward to those methods with CancellationToken.None or call the inherited
 * synchronous helpers. Deleting by a group and contact pair first turns the pair into one key by
 * hashing, then reuses the ordinary delete by id.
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
    public class GroupContactRepository : Repository, IGroupContactRepository
    {
        /// <summary>
        /// Resource name handed to every inherited helper call, so changing it retargets every
        /// operation of this repository at once.
        /// </summary>
        private string _endpoint = "groupcontacts";

        public GroupContactRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {
        }

        public async Task<GroupContact> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // The explicit type argument binds this call to the inherited generic helper rather
            // than back to this method, so it does not recurse.
            return await GetByIdAsync<GroupContact>(id, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<GroupContact>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<GroupContact>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<GroupContact>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<GroupContact>(options, _endpoint, cancelToken);
        }

        public async Task<GroupContact> AddAsync(GroupContact entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<GroupContact>(entity, options, _endpoint, cancelToken);
        }

        public async Task<GroupContact> UpdateAsync(GroupContact entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // The key for the update comes from entity.Id, so the entity must already carry its
            // identifier. A null entity raises NullReferenceException, which inside this async
            // method surfaces as a faulted task rather than an immediate throw.
            return await UpdateAsync<GroupContact>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            // The four-argument call with the endpoint binds to the inherited delete, not to the
            // two- or three-argument overloads of this class.
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<GroupContact> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<GroupContact>(id, options, _endpoint, cancelToken);
        }

        #region Old Repository Members
        /// <summary>
        /// These overloads keep the older signatures by forwarding to the cancellable versions with
        /// CancellationToken.None, so calls made through them cannot be cancelled.
        /// </summary>
        public async Task<GroupContact> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, CancellationToken.None);
        }

        public async Task<IEnumerable<GroupContact>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public async Task<IEnumerable<GroupContact>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }

        public async Task<GroupContact> AddAsync(GroupContact entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }

        public async Task<GroupContact> UpdateAsync(GroupContact entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }

        /// <summary>
        /// Removes a membership when only the two ids are known. The key is the MD5 of the text
        /// groupId, hyphen, contactId, written as lowercase hex.
        /// </summary>
        public async Task DeleteAsync(string contactId, string groupId, RepositoryDeleteOptions options)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Order matters: groupId comes first. For groupId "g1" and contactId "c7" the
                // hashed text is "g1-c7", and swapping the ids yields a different key.
                var combinedIdBytes = Encoding.UTF8.GetBytes($"{groupId}-{contactId}");
                // Each of the 16 digest bytes becomes two lowercase hex digits with a leading zero
                // where needed, so the key is always 32 characters long.
                var hash = string.Join(string.Empty, md5.ComputeHash(combinedIdBytes).Select(b => b.ToString("x2")));
                // This goes through the token-less overload, so it cannot be cancelled. The await
                // sits inside the using block, so the MD5 instance is disposed only after the
                // delete completes.
                await DeleteAsync(hash, options);
            }
        }

        public async Task<GroupContact> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }

        /// <summary>
        /// Blocking counterparts that call the inherited synchronous helpers directly. Because they
        /// are virtual, a subclass or test double can replace them.
        /// </summary>
        public virtual GroupContact GetById(string id, RepositoryQueryOptions options)
        {
            return GetById<GroupContact>(id, options, _endpoint);
        }

        public virtual IEnumerable<GroupContact> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIds<GroupContact>(ids, options, _endpoint);
        }

        public virtual IEnumerable<GroupContact> GetAll(RepositoryQueryOptions options)
        {
            return GetAll<GroupContact>(options, _endpoint);
        }
        #endregion Old Repository Members
    }
}
