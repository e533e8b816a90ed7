/*
 * Gives create, read, update, delete and patch access to Client records. Each request is passed to
 * the Repository base class along with the endpoint name in _endpoint. Every operation has a
 * second overload without a CancellationToken, which forwards to the token-taking one with
 * CancellationToken.None. The class keeps no state beyond the endpoint and the IHttpClient it
 * hands to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.HttpClients;
using EvvaLin.Models;

namespace EvvaLin.Repositories.REST
{
    public class ClientRepository : Repository, IClientRepository
    {
        /// <summary>
        /// Endpoint argument shared by every base call in this class.
        /// </summary>
        private string _endpoint = "clients";
        public ClientRepository(IHttpClient automateHttpClient) : base(automateHttpClient) { }

        public async Task<Client> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await base.GetByIdAsync<Client>(id, options, _endpoint, cancelToken);
        }
        public async Task<IEnumerable<Client>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await base.GetByIdsAsync<Client>(ids, options, _endpoint, cancelToken);
        }
        public async Task<IEnumerable<Client>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await base.GetAllAsync<Client>(options, _endpoint, cancelToken);
        }
        /// <summary>
        /// The base add receives the entity and returns a Client, which is handed back to the
        /// caller unchanged.
        /// </summary>
        public async Task<Client> AddAsync(Client entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await base.AddAsync<Client>(entity, options, _endpoint, cancelToken);
        }
        /// <summary>
        /// The entity's own Id is passed as the target id, so the entity must be non-null and its
        /// Id decides which record is addressed. A null entity raises NullReferenceException inside
        /// the returned task.
        /// </summary>
        public async Task<Client> UpdateAsync(Client entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            return await base.UpdateAsync<Client>(entity, options, entity.Id, _endpoint, cancelToken);
        }
        /// <summary>
        /// Even without a base prefix, this call reaches the inherited four-argument DeleteAsync,
        /// because no overload declared here takes an endpoint string in third place.
        /// </summary>
        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }
        /// <summary>
        /// Patch takes only an id and options, so any field changes must travel in
        /// RepositoryPatchOptions.
        /// </summary>
        public async Task<Client> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await base.PatchAsync<Client>(id, options, _endpoint, cancelToken);
        }

        public async Task<Client> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, System.Threading.CancellationToken.None);
        }
        public async Task<IEnumerable<Client>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, System.Threading.CancellationToken.None);
        }
        public async Task<IEnumerable<Client>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, System.Threading.CancellationToken.None);
        }
        public async Task<Client> AddAsync(Client entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, System.Threading.CancellationToken.None);
        }
        public async Task<Client> UpdateAsync(Client entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, System.Threading.CancellationToken.None);
        }
        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            // Awaits the token-taking delete, so its exceptions reach this caller.
            await DeleteAsync(id, options, System.Threading.CancellationToken.None);
            return;
        }
        public async Task<Client> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, System.Threading.CancellationToken.None);
        }
    }
}
