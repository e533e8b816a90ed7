/*
 * Declares the seven asynchronous operations every full repository implements, each taking an
 * options object and a cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EvvaLin.Repositories
{
    /// <summary>
    /// The cancellable reads and writes that every full repository offers for its entity type.
    /// </summary>
    public interface IRepository<TEntity>
    {
        /// <summary>
        /// Ids are strings here even for models whose Id is an int, such as Location.
        /// </summary>
        Task<TEntity> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken);

        Task<IEnumerable<TEntity>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken);

        Task<IEnumerable<TEntity>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken);

        Task<TEntity> AddAsync(TEntity entity, RepositoryAddOptions options, CancellationToken cancelToken);

        /// <summary>
        /// No separate id is passed; the implementations shown take it from entity.Id.
        /// </summary>
        Task<TEntity> UpdateAsync(TEntity entity, RepositoryUpdateOptions options, CancellationToken cancelToken);

        Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken);

        Task<TEntity> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken);
    }
}
