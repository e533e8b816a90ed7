/*
 * Offers create, read, update, delete and patch on user folders at the "users/folders" path by
 * forwarding to the generic helpers of the base Repository. Each async operation has an overload
 * without a token that forwards with CancellationToken.None. Three virtual synchronous reads call
 * the base synchronous helpers. The async single-id and all-folder reads both funnel through
 * GetByIdsAsync.
 */
using EvvaLin.Models;
using EvvaLin.Repositories.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HttpClients = EvvaLin.HttpClients;

namespace EvvaLin.Repositories.REST
{
    public class UserFolderRepository : Repository, IUserFolderRepository
    {
        private string _endpoint = "users/folders";

        public UserFolderRepository(HttpClients.IHttpClient automateHttpClient) : base(automateHttpClient)
        {
        }

        /// <summary>
        /// Wraps the id in a one-element list and returns the first match, or the default value
        /// when the list read returns nothing.
        /// </summary>
        public async Task<UserFolder> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return (await GetByIdsAsync(new List<string> { id }, options, cancelToken)).FirstOrDefault();
        }

        public async Task<IEnumerable<UserFolder>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // Calls the generic base method, which takes the type argument and endpoint, not this
            // overload.
            return await GetByIdsAsync<UserFolder>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<UserFolder>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // Asks GetByIdsAsync for an empty id list instead of calling the base GetAllAsync, so
            // the result is whatever the base list read returns for no ids.
            return await GetByIdsAsync(new List<string>(), options, cancelToken);
        }

        public async Task<UserFolder> AddAsync(UserFolder entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<UserFolder>(entity, options, _endpoint, cancelToken);
        }

        public async Task<UserFolder> UpdateAsync(UserFolder entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // The entity's own Id is used as the item id for the update.
            return await UpdateAsync<UserFolder>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            // The four-argument call binds to the base DeleteAsync; leaving out the endpoint would
            // make it resolve to this method and call itself.
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<UserFolder> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<UserFolder>(id, options, _endpoint, cancelToken);
        }

        /// <summary>
        /// The token-free overloads below forward to the token versions with
        /// CancellationToken.None, so they cannot be cancelled.
        /// </summary>
        public async Task<UserFolder> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, CancellationToken.None);
        }
        public async Task<IEnumerable<UserFolder>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }
        public async Task<IEnumerable<UserFolder>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }
        public async Task<UserFolder> AddAsync(UserFolder entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }
        public async Task<UserFolder> UpdateAsync(UserFolder entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }
        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }
        public async Task<UserFolder> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }

        public virtual UserFolder GetById(string id, RepositoryQueryOptions options)
        {
            return GetById<UserFolder>(id, options, _endpoint);
        }

        public virtual IEnumerable<UserFolder> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIds<UserFolder>(ids, options, _endpoint);
        }

        public virtual IEnumerable<UserFolder> GetAll(RepositoryQueryOptions options)
        {
            // Unlike GetAllAsync, this synchronous read calls the base GetAll helper directly.
            return GetAll<UserFolder>(options, _endpoint);
        }
    }
}
