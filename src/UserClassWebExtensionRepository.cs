/*
 * Reads and replaces the web extensions of one user class through the HTTP client inherited from
 * Repository. Reads use the base GetAllAsync helper. The replace sends its own PUT and turns the
 * response status into a result list or a repository exception.
 */
using EvvaLin.Models.TemporaryApiContracts.WebExtensions;
using EvvaLin.Repositories.Interfaces;
using EvvaLin.Repositories.REST.RepositoryExceptions;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using HttpClients = EvvaLin.HttpClients;

namespace EvvaLin.Repositories.REST
{
    public class UserClassWebExtensionRepository : Repository, IUserClassWebExtensionRepository
    {
        /// <summary>
        /// Path template filled with the user class id, e.g. id 42 gives
        /// "UserClasses/42/WebExtensions".
        /// </summary>
        private const string EndpointFormatString = "UserClasses/{0}/WebExtensions";

        public UserClassWebExtensionRepository(HttpClients.IHttpClient automateHttpClient) : base(automateHttpClient)
        {
        }

        public async Task<IEnumerable<UserClassWebExtension>> GetUserClassWebExtensionListAsync(int userClassId, RepositoryQueryOptions options)
        {
            // Passes CancellationToken.None, so callers cannot cancel this read.
            return await GetAllAsync<UserClassWebExtension>(options, string.Format(EndpointFormatString, userClassId), CancellationToken.None);
        }

        public async Task<IEnumerable<UserClassWebExtension>> SendUserClassWebExtensionRequestAsync(UserClassWebExtensionRequest entity, int userClassId, RepositoryUpdateOptions options)
        {
            var url = ServerCommunication.ServerCommunication.CreateUrl(_automateHttpClient, string.Format(EndpointFormatString, userClassId), null);

            var response = await _automateHttpClient.SendAsync<UserClassWebExtensionRequest>(HttpMethod.Put, url, entity);

            if (response.IsSuccessStatusCode)
            {
                // Any success status returns the body deserialized from JSON as a list of
                // extensions.
                return JsonConvert.DeserializeObject<List<UserClassWebExtension>>(await response.Content.ReadAsStringAsync());
            }
            else if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                // A 401 gets its own exception type; other failures reach the generic exception
                // below, which carries the status code and reason phrase.
                throw new RepositoryNotAuthenticatedException("Unauthorized");
            }

            throw new RepositoryException($"Failed to complete request. Request returned status code {response.StatusCode} - {response.ReasonPhrase}");
        }
    }
}
