/*
 * Every write hands its arguments on to the inherited generic method of the same name, adding the
 * repository's _endpoint and passing the cancellation token through, and returns what that method
 * returns.
 */
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories.REST
{
    /// <summary>
    /// The cancellable writes of MaintenanceWindowRepository that its other part calls.
    /// </summary>
    public partial class MaintenanceWindowRepository
    {
        public async Task<MaintenanceWindow> AddAsync(MaintenanceWindow entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await base.AddAsync<MaintenanceWindow>(entity, options, _endpoint, cancelToken);
        }

        /// <summary>
        /// The entity's Id is the target of the update.
        /// </summary>
        public async Task<MaintenanceWindow> UpdateAsync(MaintenanceWindow entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // A null entity fails on entity.Id with NullReferenceException before the base method
            // runs.
            return await base.UpdateAsync<MaintenanceWindow>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            // Without base., C# first searches this class for a matching four-argument
            // DeleteAsync, then the base class.
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<MaintenanceWindow> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await base.PatchAsync<MaintenanceWindow>(id, options, _endpoint, cancelToken);
        }
    }
}
