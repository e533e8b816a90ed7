/*
 * Offers create, read, update, delete and patch on users at the "users" path, with each method
 * forwarding straight to the matching generic helper of the base Repository. Async operations come
 * in pairs: one takes a cancellation token, and the other forwards with CancellationToken.None.
 * Three virtual synchronous reads use the base synchronous helpers.
 */
using EvvaLin.Models;
using EvvaLin.Repositories.Interfaces;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using HttpClients = EvvaLin.HttpClients;

namespace EvvaLin.Repositories.REST
{
    public class UserRepository : Repository, IUserRepository
    {
        private string _endpoint = "users";

        public UserRepository(HttpClients.IHttpClient automateHttpClient) : base(automateHttpClient)
        {
        }

        public async Task<User> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // Single reads go straight to the base GetByIdAsync rather than through a list read as
            // in UserFolderRepository.
            return await GetByIdAsync<User>(id, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<User>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<User>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<User>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // All users come from the base GetAllAsync helper at the "users" path, not from an
            // empty-id list read.
            return await GetAllAsync<User>(options, _endpoint, cancelToken);
        }

        public async Task<User> AddAsync(User entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<User>(entity, options, _endpoint, cancelToken);
        }

        public async Task<User> UpdateAsync(User entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // The entity's Id supplies the item id, and it reaches the base helper unchanged even
            // when it is not set.
            return await UpdateAsync<User>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            // The four-argument call binds to the base DeleteAsync; with the endpoint left out it
            // would resolve to this three-argument method and call itself.
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<User> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<User>(id, options, _endpoint, cancelToken);
        }

        /// <summary>
        /// Each token-free overload awaits its token version with CancellationToken.None, so these
        /// calls cannot be cancelled from outside.
        /// </summary>
        public async Task<User> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, CancellationToken.None);
        }
        public async Task<IEnumerable<User>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }
        public async Task<IEnumerable<User>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }
        public async Task<User> AddAsync(User entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }
        public async Task<User> UpdateAsync(User entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }
        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }
        public async Task<User> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }

        /// <summary>
        /// These virtual synchronous reads call the base synchronous helpers with the same
        /// endpoint, and a subclass may override them.
        /// </summary>
        public virtual User GetById(string id, RepositoryQueryOptions options)
        {
            return GetById<User>(id, options, _endpoint);
        }

        public virtual IEnumerable<User> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIds<User>(ids, options, _endpoint);
        }

        public virtual IEnumerable<User> GetAll(RepositoryQueryOptions options)
        {
            return GetAll<User>(options, _endpoint);
        }
    }
}
