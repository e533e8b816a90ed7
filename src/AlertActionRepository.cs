/*
 * Reads AlertAction records by forwarding each query to the shared Repository base class, together
 * with the fixed endpoint name held in _endpoint, so this class adds no HTTP logic of its own.
 * Every operation comes in two forms: one takes a CancellationToken, and the shorter one forwards
 * to it with CancellationToken.None. The injected IHttpClient goes straight to the base
 * constructor, and the class keeps no other state.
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
    public class AlertActionRepository : Repository, IAlertActionRepository
    {
        /// <summary>
        /// Endpoint name given as an argument to each base query call, so all three reads address
        /// the same resource.
        /// </summary>
        private string _endpoint = "AlertsAction";
        /// <summary>
        /// The client is held by the base class; this constructor does nothing else.
        /// </summary>
        public AlertActionRepository(IHttpClient automateHttpClient) : base(automateHttpClient) { }

        /// <summary>
        /// The generic argument tells the base lookup which type to return for this id under the
        /// endpoint.
        /// </summary>
        public async Task<AlertAction> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await base.GetByIdAsync<AlertAction>(id, options, _endpoint, cancelToken);
        }
        /// <summary>
        /// Hands the whole id sequence to the base class in one call instead of looping over
        /// GetByIdAsync.
        /// </summary>
        public async Task<IEnumerable<AlertAction>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await base.GetByIdsAsync<AlertAction>(ids, options, _endpoint, cancelToken);
        }
        public async Task<IEnumerable<AlertAction>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await base.GetAllAsync<AlertAction>(options, _endpoint, cancelToken);
        }

        public async Task<AlertAction> AddAsync(AlertAction entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            throw new NotImplementedException();
        }
        public async Task<AlertAction> UpdateAsync(AlertAction entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            throw new NotImplementedException();
        }
        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            throw new NotImplementedException();
        }
        public async Task<AlertAction> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Callers of this overload cannot cancel the request, because CancellationToken.None is
        /// never signalled.
        /// </summary>
        public async Task<AlertAction> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, System.Threading.CancellationToken.None);
        }
        public async Task<IEnumerable<AlertAction>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, System.Threading.CancellationToken.None);
        }
        public async Task<IEnumerable<AlertAction>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, System.Threading.CancellationToken.None);
        }
        public async Task<AlertAction> AddAsync(AlertAction entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, System.Threading.CancellationToken.None);
        }
        public async Task<AlertAction> UpdateAsync(AlertAction entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, System.Threading.CancellationToken.None);
        }
        /// <summary>
        /// Awaits the token-taking overload, so any exception from it is raised to the caller of
        /// this overload.
        /// </summary>
        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, System.Threading.CancellationToken.None);
            return;
        }
        public async Task<AlertAction> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, System.Threading.CancellationToken.None);
        }
    }
}
