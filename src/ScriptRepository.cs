/*
 * Maps script records onto generic helpers inherited from Repository, always with the endpoint
 * segment scripts. Each operation has an async method taking a CancellationToken and an async
 * overload that calls it with CancellationToken.None. The single, list and all-record reads also
 * have virtual synchronous forms. Each token-taking method calls its own inherited helper
 * directly, so only the token-free overloads depend on other methods here.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.HttpClients;
using EvvaLin.Models;
using Newtonsoft.Json;

namespace EvvaLin.Repositories.REST
{
    public class ScriptRepository : Repository, IScriptRepository
    {
        public ScriptRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {
        }

        /// <summary>
        /// Passed as the endpoint argument on every inherited call in this class.
        /// </summary>
        private string _endpoint = "scripts";

        public async Task<Script> GetByIdAsync(string id,RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // A single script is read through a dedicated inherited by-id helper, while script
            // folders go through the id-list read.
            return await GetByIdAsync<Script>(id, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<Script>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<Script>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<Script>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {   
            return await GetAllAsync<Script>(options, _endpoint, cancelToken);
        }

        public async Task<Script> AddAsync(Script entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<Script>(entity, options, _endpoint, cancelToken);
        }

        public async Task<Script> UpdateAsync(Script entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // The target id comes from the entity itself, so entity must be non-null and carry its
            // Id.
            return await UpdateAsync<Script>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            // The _endpoint argument selects the inherited overload; without it, this call would
            // bind back to this same method.
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<Script> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<Script>(id, options, _endpoint, cancelToken);
        }

        public async Task<Script> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            // Calls the token-taking overload above with CancellationToken.None, so the request
            // runs with no way to cancel it.
            return await GetByIdAsync(id, options, CancellationToken.None);
        }

        public async Task<IEnumerable<Script>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public async Task<IEnumerable<Script>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }

        public async Task<Script> AddAsync(Script entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }

        public async Task<Script> UpdateAsync(Script entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }

        public async Task<Script> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }

        /// <summary>
        /// Virtual so a subclass can replace the synchronous read; it bypasses the async methods
        /// and calls the inherited helper.
        /// </summary>
        public virtual Script GetById(string id,RepositoryQueryOptions options)
        {
            return GetById<Script>(id,options, _endpoint);
        }

        public virtual IEnumerable<Script> GetByIds(IEnumerable<string> ids,RepositoryQueryOptions options)
        {
            return GetByIds<Script>(ids,options, _endpoint);
        }

        public virtual IEnumerable<Script> GetAll(RepositoryQueryOptions options)
        {
            return GetAll<Script>(options, _endpoint);
        }
    }
}
