using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories.REST
{
    /// <summary>
    /// The cancellable writes of RemoteAgentTemplateRepository that its other part calls.
    /// </summary>
    public partial class RemoteAgentTemplateRepository
    {
        public async Task<RemoteAgentTemplate> AddAsync(RemoteAgentTemplate entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await base.AddAsync<RemoteAgentTemplate>(entity, options, _endpoint, cancelToken);
        }

        /// <summary>
        /// The entity's Id is the target of the update.
        /// </summary>
        public async Task<RemoteAgentTemplate> UpdateAsync(RemoteAgentTemplate entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            return await base.UpdateAsync<RemoteAgentTemplate>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task<RemoteAgentTemplate> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await base.PatchAsync<RemoteAgentTemplate>(id, options, _endpoint, cancelToken);
        }
    }
}
