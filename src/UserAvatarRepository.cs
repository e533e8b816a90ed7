using System;
using System.Threading.Tasks;
using System.Web;
using EvvaLin.HttpClients;
using EvvaLin.Models;
using Newtonsoft.Json;

namespace EvvaLin.Repositories.REST
{
    public class UserAvatarRepository : Repository
    {
        public UserAvatarRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {
        }

        public async Task<UserAvatar> GetByIdAsync(string userId)
        {
            // Builds the address through CreateUrl, which joins the base address and the endpoint
            // with one slash; userId is inserted unescaped.
            var endpoint = ServerCommunication.ServerCommunication.CreateUrl(_automateHttpClient, string.Format("Users/{0}/Avatar", userId));
            // A failure status or a body that is not a UserAvatar is raised as a repository error.
            var response = await _automateHttpClient.GetAsync(endpoint).ConfigureAwait(false);
            return await ProcessResponseAsync<UserAvatar>(response).ConfigureAwait(false);
        }
    }
}
