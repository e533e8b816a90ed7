using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories.Interfaces
{
    /// <summary>
    /// Adds and deletes user favorites; not a full repository.
    /// </summary>
    public interface IUserFavoriteRepository
    {
        Task<UserFavorite> AddUserFavoriteAsync(UserFavorite entity, RepositoryAddOptions options, CancellationToken cancelToken = default(CancellationToken));

        Task DeleteUserFavoriteAsync(int userFavoriteId, RepositoryDeleteOptions options, CancellationToken cancelToken = default(CancellationToken));
    }
}
