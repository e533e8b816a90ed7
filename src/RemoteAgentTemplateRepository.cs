/*
 * Provides access to RemoteAgentTemplate records through the shared REST Repository base, and
 * binds every call to one endpoint string. Methods that take a token pass it to the base class's
 * generic helpers, adding _endpoint. The overloads without a token call the matching overload that
 * takes one, passing CancellationToken.None. A request made through them therefore cannot be
 * cancelled by the caller.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories.REST
{
    public partial class RemoteAgentTemplateRepository : Repository, IRemoteAgentTemplateRepository
    {
        /// <summary>
        /// Endpoint path handed to the base helpers, which pass it to
        /// ServerCommunication.CreateUrl. Every method here uses this single value, so changing it
        /// moves all operations together.
        /// </summary>
        private string _endpoint =  "RemoteAgentTemplates";

        public RemoteAgentTemplateRepository(HttpClients.IHttpClient automateHttpClient) : base (automateHttpClient) 
        {

        }

        public async Task<RemoteAgentTemplate> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // With four arguments this resolves to the base class's generic GetByIdAsync. That
            // helper requests a one-element id list and returns the first entry, or
            // default(RemoteAgentTemplate) when the server returns an empty array.
            return await GetByIdAsync<RemoteAgentTemplate>(id, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<RemoteAgentTemplate>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // The id list is forwarded unchanged. An empty list is what the base GetAllAsync sends
            // too, so this method with no ids behaves like GetAllAsync.
            return await GetByIdsAsync<RemoteAgentTemplate>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<RemoteAgentTemplate>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<RemoteAgentTemplate>(options, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<RemoteAgentTemplate> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            // CancellationToken.None means the request runs until the HTTP client completes or
            // throws, with no way for the caller to stop it.
            return await GetByIdAsync(id, options, CancellationToken.None);
        }

        public async Task<IEnumerable<RemoteAgentTemplate>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public async Task<IEnumerable<RemoteAgentTemplate>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }

        public async Task<RemoteAgentTemplate> AddAsync(RemoteAgentTemplate entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }

        public async Task<RemoteAgentTemplate> UpdateAsync(RemoteAgentTemplate entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }

        public async Task<RemoteAgentTemplate> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }
    }
}
