/*
 * Reads and writes search folders by forwarding each call to the matching generic helper inherited
 * from Repository, tagged with the endpoint segment searchfolders. Each operation appears twice in
 * async form: once taking a CancellationToken, and once forwarding CancellationToken.None to that
 * version. The get-by-id, get-by-ids and get-all reads also appear as virtual synchronous methods.
 * This class adds no state beyond the endpoint string and needs no particular call order.
 */
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.HttpClients;
using EvvaLin.Models;
using System;
using System.Collections.Generic;

namespace EvvaLin.Repositories.REST
{
    public class SearchFolderRepository : Repository, ISearchFolderRepository
    {
        public SearchFolderRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {
        }

        /// <summary>
        /// Fixed resource name passed with every inherited helper call; nothing in this class
        /// reassigns it.
        /// </summary>
        private string _endpoint = "searchfolders";

        public async Task<SearchFolder> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdAsync<SearchFolder>(id, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<SearchFolder>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // ids are passed on unchanged; the inherited helper decides how an empty or duplicated
            // id list is handled.
            return await GetByIdsAsync<SearchFolder>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<SearchFolder>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<SearchFolder>(options, _endpoint, cancelToken);
        }

        public async Task<SearchFolder> AddAsync(SearchFolder entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<SearchFolder>(entity, options, _endpoint, cancelToken);
        }

        public async Task<SearchFolder> UpdateAsync(SearchFolder entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // The id sent with the update comes from entity.Id rather than a separate parameter,
            // so the entity must hold the id of the folder to change; a null entity fails with
            // NullReferenceException.
            return await UpdateAsync<SearchFolder>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            // Keeping _endpoint as the third argument is needed for binding: a three-argument call
            // would resolve to this method and call itself forever.
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<SearchFolder> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<SearchFolder>(id, options, _endpoint, cancelToken);
        }

        public async Task<SearchFolder> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            // Passes CancellationToken.None to the cancellable version; the other token-free
            // overloads below do the same.
            return await GetByIdAsync(id, options, CancellationToken.None);
        }

        public async Task<IEnumerable<SearchFolder>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public async Task<IEnumerable<SearchFolder>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }

        public async Task<SearchFolder> AddAsync(SearchFolder entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }

        public async Task<SearchFolder> UpdateAsync(SearchFolder entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }

        public async Task<SearchFolder> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }

        public virtual SearchFolder GetById(string id, RepositoryQueryOptions options)
        {
            return GetById<SearchFolder>(id, options, _endpoint);
        }

        public virtual IEnumerable<SearchFolder> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIds<SearchFolder>(ids, options, _endpoint);
        }

        public virtual IEnumerable<SearchFolder> GetAll(RepositoryQueryOptions options)
        {
            return GetAll<SearchFolder>(options, _endpoint);
        }
    }
}
