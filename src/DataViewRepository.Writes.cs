using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories.REST
{
    /// <summary>
    /// The cancellable writes of DataViewRepository that its other part calls.
    /// </summary>
    public partial class DataViewRepository
    {
        public async Task<DataView> AddAsync(DataView entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await base.AddAsync<DataView>(entity, options, _endpoint, cancelToken);
        }

        /// <summary>
        /// The entity's Id is the target of the update.
        /// </summary>
        public async Task<DataView> UpdateAsync(DataView entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            return await base.UpdateAsync<DataView>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task<DataView> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await base.PatchAsync<DataView>(id, options, _endpoint, cancelToken);
        }
    }
}
