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
            // Builds the address directly rather than through CreateUrl, so a base address ending
            // in "/" produces a double slash, and userId is inserted unescaped.
            var endpoint = string.Format("{0}/Users/{1}/Avatar", _automateHttpClient.BaseAddress, userId);
            // The status code is not checked, so an error body is handed to the deserializer.
            var response = await _automateHttpClient.GetAsync(endpoint).ConfigureAwait(false);
            var userAvatar = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            return userAvatar != null ? JsonConvert.DeserializeObject<UserAvatar>(userAvatar) : null;
        }
    }
}
