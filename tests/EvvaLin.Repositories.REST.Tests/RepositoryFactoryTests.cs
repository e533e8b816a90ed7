/*
 * Checks that RepositoryFactory hands out a repository for a registered model type, built over a
 * shared IHttpClient, and that registrations can be removed and added again. The single test walks
 * one factory through create, failed create, duplicate registration, unregister and re-register.
 * Each step relies on the state the step before it left.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;
using Xunit;

namespace EvvaLin.Repositories.REST.Tests
{
    public class RepositoryFactoryTests
    {
        [Fact]
        public async Task Create_HandsOutRegisteredRepositories_AndRegisterGuardsDuplicates()
        {
            var handler = new RecordingHandler { Reply = "[{\"Id\":\"1\",\"Name\":\"a\"},{\"Id\":\"2\",\"Name\":\"b\"}]" };
            var factory = new RepositoryFactory(handler.Client());

            var clients = await factory.Create<Client>().GetAllAsync(new RepositoryQueryOptions(), CancellationToken.None);

            var request = handler.AssertLast(HttpMethod.Get, "clients");
            // Default query options add nothing to the URL, so the query string is empty.
            Assert.Equal("", request.Url.Query);
            Assert.Equal(new[] { "a", "b" }, clients.Select(c => c.Name));

            // A type with no registration makes Create throw rather than return null.
            Assert.Throws<Exception>(() => factory.Create<string>());
            // Client is already registered, so registering it a second time throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => factory.Register(typeof(Client), x => new ClientRepository(x)));
            Assert.True(factory.Unregister(typeof(Client)));
            // After Unregister reports true, Create for Client fails like it does for any unknown
            // type.
            Assert.Throws<Exception>(() => factory.Create<Client>());
            factory.Register(typeof(Client), x => new ClientRepository(x));
            // The newly registered delegate is used, so Create again yields a ClientRepository.
            Assert.IsType<ClientRepository>(factory.Create<Client>());
        }
    }
}
