/*
 * Adds and deletes a user's favorites through the base Repository helpers, filling the user id
 * into the "Users/{0}/Favorites" path.
 */
using EvvaLin.Models;
using EvvaLin.Repositories.Interfaces;
using System.Threading;
using System.Threading.Tasks;
using HttpClients = EvvaLin.HttpClients;

namespace EvvaLin.Repositories.REST
{
    public class UserFavoriteRepository : Repository, IUserFavoriteRepository
    {
        private const string RootEndpoint = "Users/{0}/Favorites";
        private const string EndpointWithUserFavoriteId = "Users/{0}/Favorites/{1}";
        private string _endpointWithId = "users/favorites/{1}";

        public UserFavoriteRepository(HttpClients.IHttpClient automateHttpClient) : base(automateHttpClient)
        {

        }

        public async Task<UserFavorite> AddUserFavoriteAsync(UserFavorite entity, RepositoryAddOptions options, CancellationToken cancelToken = default(CancellationToken))
        {
            // The path comes from the entity's own UserId, e.g. UserId 7 gives
            // "Users/7/Favorites".
            return await AddAsync(entity, options, string.Format(RootEndpoint, entity.UserId), cancelToken);
        }

        public async Task DeleteUserFavoriteAsync(int userFavoriteId, RepositoryDeleteOptions options, CancellationToken cancelToken = default(CancellationToken))
        {
            // Only the favorite id names the item here: the path is formatted with 0, giving
            // "Users/0/Favorites", and the id goes to the base DeleteAsync as a separate argument.
            await DeleteAsync(userFavoriteId.ToString(), options, string.Format(RootEndpoint, 0), cancelToken);
        }
    }
}
