/*
 * Each write passes its arguments, the repository's _endpoint and the caller's token straight to
 * the inherited generic method of the same name, and returns that result unchanged.
 */
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories.REST
{
    /// <summary>
    /// The cancellable writes of DataViewFolderRepository that its other part calls.
    /// </summary>
    public partial class DataViewFolderRepository
    {
        public async Task<DataViewFolder> AddAsync(DataViewFolder entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await base.AddAsync<DataViewFolder>(entity, options, _endpoint, cancelToken);
        }

        /// <summary>
        /// The entity's Id is the target of the update.
        /// </summary>
        public async Task<DataViewFolder> UpdateAsync(DataViewFolder entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // entity.Id is read before the call, so a null entity throws NullReferenceException
            // before any request is sent.
            return await base.UpdateAsync<DataViewFolder>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            // Called without base., so C# looks for a matching four-argument DeleteAsync in this
            // class before the inherited one.
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<DataViewFolder> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await base.PatchAsync<DataViewFolder>(id, options, _endpoint, cancelToken);
        }
    }
}
