/*
 * Exposes script folders through generic request helpers inherited from Repository, passing the
 * endpoint segment scriptfolders to every one of them. Each write and async read takes a
 * CancellationToken and has a token-free overload that forwards CancellationToken.None. The three
 * reads also have virtual synchronous methods that call the inherited helpers directly. The async
 * single-id and all-folder reads are routed through the async id-list read, so one inherited
 * helper serves all three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.HttpClients;
using EvvaLin.Models;

namespace EvvaLin.Repositories.REST
{
    public class ScriptFolderRepository : Repository, IScriptFolderRepository
    {
        public ScriptFolderRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {
        }

        /// <summary>
        /// Resource segment handed to every inherited helper call in this class; it is set by this
        /// initializer and not reassigned here.
        /// </summary>
        private string _endpoint = "scriptfolders";

        public async Task<ScriptFolder> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // The id goes in as a one-element list; FirstOrDefault returns the first folder of the
            // result, or null when the result holds none.
            return (await GetByIdsAsync(new List<string> { id }, options, cancelToken)).FirstOrDefault();
        }

        public async Task<IEnumerable<ScriptFolder>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<ScriptFolder>(ids, options, _endpoint, cancelToken);
        }
        
        public async Task<IEnumerable<ScriptFolder>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // Requests all folders by handing GetByIdsAsync an empty id list, while the sibling
            // repositories call an inherited all-records helper; the inherited id-list helper
            // decides what an empty list returns.
            return await GetByIdsAsync(new List<string>(), options, cancelToken);
        }

        public async Task<ScriptFolder> AddAsync(ScriptFolder entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<ScriptFolder>(entity, options, _endpoint, cancelToken);
        }

        public async Task<ScriptFolder> UpdateAsync(ScriptFolder entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // The request id is read from entity.Id, so a null entity throws
            // NullReferenceException before anything is sent.
            return await UpdateAsync<ScriptFolder>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            // Passing _endpoint is what binds this call to the inherited helper; without it, the
            // three remaining arguments would bind to this method itself and recurse.
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<ScriptFolder> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<ScriptFolder>(id, options, _endpoint, cancelToken);
        }

        public async Task<ScriptFolder> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            // CancellationToken.None means requests through this and the other token-free
            // overloads cannot be cancelled.
            return await GetByIdAsync(id, options, CancellationToken.None);
        }

        public async Task<IEnumerable<ScriptFolder>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public async Task<IEnumerable<ScriptFolder>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }

        public async Task<ScriptFolder> AddAsync(ScriptFolder entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }

        public async Task<ScriptFolder> UpdateAsync(ScriptFolder entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }

        public async Task<ScriptFolder> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }

        public virtual ScriptFolder GetById(string id, RepositoryQueryOptions options)
        {
            return GetById<ScriptFolder>(id, options, _endpoint);
        }

        public virtual IEnumerable<ScriptFolder> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIds<ScriptFolder>(ids, options, _endpoint);
        }

        public virtual IEnumerable<ScriptFolder> GetAll(RepositoryQueryOptions options)
        {
            return GetAll<ScriptFolder>(options, _endpoint);
        }
    }
}
