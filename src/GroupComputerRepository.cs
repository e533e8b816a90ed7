/*
 * Manages GroupComputer records over REST by forwarding each call to the generic helpers in
 * Repository with the "groupcomputers" endpoint. Token-taking async methods pass the caller's
 * token straight through. Token-less overloads forward with CancellationToken.None, and the
 * synchronous virtual reads call the base helpers directly. One extra Delete overload accepts a
 * computer id and a group id instead of a record id. It derives the record id as the lowercase hex
 * MD5 of the group and computer ids, then continues down the normal delete path.
 */
using EvvaLin.Models;
using EvvaLin.Repositories;
using System;
using System.Threading;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Threading.Tasks;
using EvvaLin.HttpClients;
using System.Security.Cryptography;
using System.Linq;
using System.Text;

namespace EvvaLin.Repositories.REST
{
    public class GroupComputerRepository : Repository, IGroupComputerRepository
    {
        /// <summary>
        /// Endpoint segment used by every base-class call in this class.
        /// </summary>
        private string _endpoint = "groupcomputers";

        public GroupComputerRepository(IHttpClient automateHttpClient) : base(automateHttpClient)
        {
        }

        #region IGroupComputerRepository GetById
        public async Task<GroupComputer> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdAsync<GroupComputer>(id, options, _endpoint, cancelToken);
        }
        #endregion

        #region IGroupComputerRepository GetByIds
        public async Task<IEnumerable<GroupComputer>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<GroupComputer>(ids, options, _endpoint, cancelToken);
        }
        #endregion

        #region IGroupComputerRepository GetAll
        public async Task<IEnumerable<GroupComputer>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<GroupComputer>(options, _endpoint, cancelToken);
        }
        #endregion

        #region IGroupComputerRepository Add
        public async Task<GroupComputer> AddAsync(GroupComputer entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<GroupComputer>(entity, options, _endpoint, cancelToken);
        }
        #endregion

        #region IGroupComputerRepository Update
        /// <summary>
        /// The id sent with the update is read from entity.Id, so the entity must already hold the
        /// id of the record being replaced.
        /// </summary>
        public async Task<GroupComputer> UpdateAsync(GroupComputer entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            return await UpdateAsync(entity, options, entity.Id, _endpoint, cancelToken);
        }
        #endregion

        #region IGroupComputerRepository Delete
        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }
        #endregion

        #region IGroupComputerRepository Patch
        public async Task<GroupComputer> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<GroupComputer>(id, options, _endpoint, cancelToken);
        }
        #endregion

        #region Backstop CancellationTokens
        /// <summary>
        /// Forward to the token-taking methods with CancellationToken.None; callers cannot cancel
        /// these requests.
        /// </summary>
        public async Task<GroupComputer> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, CancellationToken.None);
        }

        public async Task<IEnumerable<GroupComputer>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public async Task<IEnumerable<GroupComputer>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }

        public async Task<GroupComputer> AddAsync(GroupComputer entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }

        public async Task<GroupComputer> UpdateAsync(GroupComputer entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }

        /// <summary>
        /// Deletes by pair rather than by record id. Note that the parameter order is computerId
        /// then groupId, while the hashed string puts groupId first.
        /// </summary>
        public async Task DeleteAsync(string computerId, string groupId, RepositoryDeleteOptions options)
        {
            // The MD5 instance is disposable, and the using block releases it after the awaited
            // delete completes.
            using (var md5 = MD5.Create())
            {
                // Builds the string "groupId-computerId" and encodes it as UTF-8. For example,
                // groupId "g1" and computerId "c7" give "g1-c7", and swapping the two ids would
                // produce a different hash.
                var computerGroupBytes = Encoding.UTF8.GetBytes($"{groupId}-{computerId}");
                // MD5 yields 16 bytes, each written as two lowercase hex digits with "x2", so the
                // id is always 32 characters long.
                var hash = string.Join(string.Empty, md5.ComputeHash(computerGroupBytes).Select(b => b.ToString("x2")));
                // The hash is used as the record id in the token-less DeleteAsync, so this delete
                // also runs with CancellationToken.None.
                await DeleteAsync(hash, options);
            }
        }

        public async Task<GroupComputer> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }
        #endregion

        /// <summary>
        /// Virtual synchronous reads that call the base helpers with the endpoint and take no
        /// cancellation token.
        /// </summary>
        public virtual GroupComputer GetById(string id, RepositoryQueryOptions options)
        {
            return GetById<GroupComputer>(id, options, _endpoint);
        }

        public virtual IEnumerable<GroupComputer> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIds<GroupComputer>(ids, options, _endpoint);
        }

        public virtual IEnumerable<GroupComputer> GetAll(RepositoryQueryOptions options)
        {
            return GetAll<GroupComputer>(options, _endpoint);
        }
    }
}
