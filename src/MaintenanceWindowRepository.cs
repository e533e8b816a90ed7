/*
 * Exposes maintenance-window records through the shared REST repository base, and every call uses
 * one resource endpoint. The cancellable read methods pass the entity type, options, endpoint and
 * token to the generic base helpers and await the result. The other overloads take no token and
 * forward to their cancellable counterparts with CancellationToken.None, so the caller cannot
 * cancel those calls.
 */
namespace EvvaLin.Repositories.REST
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using HttpClients;
    using Models;

    public partial class MaintenanceWindowRepository : Repository, IMaintenanceWindowRepository
    {
        /// <summary>
        /// Resource segment handed to every generic base call below; changing it retargets all
        /// three kinds of read at once.
        /// </summary>
        private string _endpoint = "MaintenanceWindows";

        /// <summary>
        /// The HTTP client goes straight to the base class, which performs the requests; apart from
        /// the endpoint name, this class holds no state of its own.
        /// </summary>
        public MaintenanceWindowRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {
        }

        public async Task<MaintenanceWindow> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdAsync<MaintenanceWindow>(id, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<MaintenanceWindow>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<MaintenanceWindow>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<MaintenanceWindow>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<MaintenanceWindow>(options, _endpoint, cancelToken);
        }

        /// <summary>
        /// Token-less overloads return the forwarded task without async/await, so no extra state
        /// machine is created; exceptions from the async target still arrive through that task.
        /// </summary>
        public Task<MaintenanceWindow> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return GetByIdAsync(id, options, CancellationToken.None);
        }

        public Task<IEnumerable<MaintenanceWindow>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public Task<IEnumerable<MaintenanceWindow>> GetAllAsync(RepositoryQueryOptions options)
        {
            return GetAllAsync(options, CancellationToken.None);
        }

        /// <summary>
        /// Add, update, delete and patch bind to three-argument overloads that take a
        /// CancellationToken; passing CancellationToken.None means these calls run without
        /// cancellation.
        /// </summary>
        public Task<MaintenanceWindow> AddAsync(MaintenanceWindow entity, RepositoryAddOptions options)
        {
            return AddAsync(entity, options, CancellationToken.None);
        }

        public Task<MaintenanceWindow> UpdateAsync(MaintenanceWindow entity, RepositoryUpdateOptions options)
        {
            return UpdateAsync(entity, options, CancellationToken.None);
        }

        public Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            return DeleteAsync(id, options, CancellationToken.None);
        }

        public Task<MaintenanceWindow> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return PatchAsync(id, options, CancellationToken.None);
        }
    }
}
