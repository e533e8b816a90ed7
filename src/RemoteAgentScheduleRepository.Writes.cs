using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories.REST
{
    /// <summary>
    /// The cancellable writes of RemoteAgentScheduleRepository that its other part calls.
    /// </summary>
    public partial class RemoteAgentScheduleRepository
    {
        public async Task<RemoteAgentSchedule> AddAsync(RemoteAgentSchedule entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await base.AddAsync<RemoteAgentSchedule>(entity, options, _endpoint, cancelToken);
        }

        /// <summary>
        /// The entity's Id is the target of the update.
        /// </summary>
        public async Task<RemoteAgentSchedule> UpdateAsync(RemoteAgentSchedule entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            return await base.UpdateAsync<RemoteAgentSchedule>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task<RemoteAgentSchedule> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await base.PatchAsync<RemoteAgentSchedule>(id, options, _endpoint, cancelToken);
        }
    }
}
