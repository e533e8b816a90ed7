/*
 * Exercises the shared read, add, update, delete and patch paths that the full repositories
 * inherit, using ComputerRepository, ClientRepository and NetworkDeviceRepository over a
 * RecordingHandler. Each test checks the HTTP method, the path under the base address and, for
 * writes, the JSON body. It then checks the model parsed from the canned reply. Where a call is
 * refused before sending, the tests count recorded requests to show nothing reached the handler.
 * The last test maps error statuses, unparsable bodies and transport failures onto the repository
 * exception types.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;
using EvvaLin.Models.TemporaryApiContracts.WebExtensions;
using EvvaLin.Repositories.REST.RepositoryExceptions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvvaLin.Repositories.REST.Tests
{
    /// <summary>
    /// The reads and writes that every full repository takes through the base Repository.
    /// </summary>
    public class RepositoryTests
    {
        /// <summary>
        /// xUnit builds a fresh instance per test, so the request count seen by Assert.Single
        /// starts at zero in each test.
        /// </summary>
        private readonly RecordingHandler _handler = new RecordingHandler();

        [Fact]
        public async Task Reads_AskForTheIds_AndReturnTheReply()
        {
            var repository = new ComputerRepository(_handler.Client());
            _handler.Reply = "[{\"Id\":\"5\",\"Name\":\"five\"}]";

            // A single-id read is a collection GET filtered by ids, with the entity picked from
            // the returned array.
            var computer = await repository.GetByIdAsync("5", new RepositoryQueryOptions());

            Assert.Equal("?ids=5", _handler.AssertLast(HttpMethod.Get, "computers").Url.Query);
            Assert.Equal("five", computer.Name);

            _handler.Reply = "[]";
            // An empty array yields null, also through the overload that takes a cancellation
            // token.
            Assert.Null(await repository.GetByIdAsync("6", new RepositoryQueryOptions(), CancellationToken.None));

            _handler.Reply = "[{\"Id\":\"1\",\"Name\":\"a\"},{\"Id\":\"2\",\"Name\":\"b\"}]";
            var all = await repository.GetAllAsync(new RepositoryQueryOptions());
            // Both calls read the same unchanged reply, so the synchronous GetAll must give the
            // same ids in the same order as GetAllAsync.
            Assert.Equal(all.Select(c => c.Id), repository.GetAll(new RepositoryQueryOptions()).Select(c => c.Id));
            Assert.Equal(new[] { "1", "2" }, all.Select(c => c.Id));
        }

        [Fact]
        public async Task Add_PostsTheEntity_AndReturnsTheReply()
        {
            _handler.Reply = "{\"Id\":\"9\",\"Name\":\"new\"}";

            // The entity is posted without an Id, so the Id of 9 on the result can only come from
            // the reply.
            var client = await new ClientRepository(_handler.Client()).AddAsync(new Client { Name = "new" }, new RepositoryAddOptions());

            var request = _handler.AssertLast(HttpMethod.Post, "clients");
            Assert.Equal("new", (string)JObject.Parse(request.Body)["Name"]);
            Assert.Equal("9", client.Id);
        }

        [Fact]
        public async Task Update_PutsToTheId_AndNetworkDeviceRefusesAnEmptyId()
        {
            _handler.Reply = "{\"Id\":\"9\",\"Name\":\"renamed\"}";

            var client = await new ClientRepository(_handler.Client()).UpdateAsync(new Client { Id = "9", Name = "renamed" }, new RepositoryUpdateOptions());

            // The PUT path is built from the entity's own Id, and the whole entity is the body.
            Assert.Equal("renamed", (string)JObject.Parse(_handler.AssertLast(HttpMethod.Put, "clients/9").Body)["Name"]);
            Assert.Equal("renamed", client.Name);

            var devices = new NetworkDeviceRepository(_handler.Client());
            // A NetworkDevice with an empty Id is refused with exactly RepositoryException, not a
            // subclass.
            await Assert.ThrowsAsync<RepositoryException>(() => devices.UpdateAsync(new NetworkDevice { Id = "" }, new RepositoryUpdateOptions()));
            // Only the earlier client PUT is recorded, so the refusal happened before any request
            // was sent.
            Assert.Single(_handler.Requests);
        }

        [Fact]
        public async Task Delete_SendsDeleteToTheId()
        {
            await new ClientRepository(_handler.Client()).DeleteAsync("9", new RepositoryDeleteOptions());

            _handler.AssertLast(HttpMethod.Delete, "clients/9");
        }

        [Fact]
        public async Task Patch_SendsTheOperations_AndRefusesOneWithoutAPath()
        {
            var repository = new ClientRepository(_handler.Client());
            _handler.Reply = "{\"Id\":\"9\",\"Name\":\"patched\"}";
            var options = new RepositoryPatchOptions();
            options.Operations.Add(new RepositoryPatchOperation { PatchType = RepositoryPatchOperationType.Add, Path = "/Tag", Value = "t" });
            options.Operations.Add(new RepositoryPatchOperation { PatchType = RepositoryPatchOperationType.Replace, Path = "/Name", Value = "patched" });
            options.Operations.Add(new RepositoryPatchOperation { PatchType = RepositoryPatchOperationType.Delete, Path = "/Note" });

            // All three operations go in one PATCH to clients/9, as a JSON array in the order they
            // were added.
            var client = await repository.PatchAsync("9", options);

            var operations = JArray.Parse(_handler.AssertLast(HttpMethod.Patch, "clients/9").Body);
            // The Delete patch type is written as the JSON Patch verb remove, while Add and
            // Replace keep their lower-case names.
            Assert.Equal(new[] { "add", "replace", "remove" }, operations.Select(o => (string)o["Op"]));
            Assert.Equal(new[] { "/Tag", "/Name", "/Note" }, operations.Select(o => (string)o["Path"]));
            Assert.Equal("patched", (string)operations[1]["Value"]);
            Assert.Equal("patched", client.Name);

            // The options still hold the three valid operations, and adding one with an empty Path
            // must make the whole call fail.
            options.Operations.Add(new RepositoryPatchOperation { PatchType = RepositoryPatchOperationType.Replace, Path = "" });
            await Assert.ThrowsAsync<RepositoryException>(() => repository.PatchAsync("9", options));
            // Still only one request: the bad operation stops the call before anything is sent.
            Assert.Single(_handler.Requests);
        }

        [Fact]
        public async Task Failures_AreReportedAsRepositoryExceptions()
        {
            var clients = new ClientRepository(_handler.Client());
            var extensions = new UserClassWebExtensionRepository(_handler.Client());

            // A 401 maps to RepositoryNotAuthenticatedException for reads, deletes and the
            // extension PUT alike.
            _handler.Status = HttpStatusCode.Unauthorized;
            await Assert.ThrowsAsync<RepositoryNotAuthenticatedException>(() => clients.GetAllAsync(new RepositoryQueryOptions()));
            await Assert.ThrowsAsync<RepositoryNotAuthenticatedException>(() => clients.DeleteAsync("9", new RepositoryDeleteOptions()));
            await Assert.ThrowsAsync<RepositoryNotAuthenticatedException>(() => extensions.SendUserClassWebExtensionRequestAsync(new UserClassWebExtensionRequest(), 7, new RepositoryUpdateOptions()));

            _handler.Status = HttpStatusCode.InternalServerError;
            // Other error statuses give a plain RepositoryException whose message names the
            // status, here InternalServerError.
            var failed = await Assert.ThrowsAsync<RepositoryException>(() => clients.GetAllAsync(new RepositoryQueryOptions()));
            Assert.Contains("InternalServerError", failed.Message);

            _handler.Status = HttpStatusCode.OK;
            // A 200 whose body is not JSON still fails, and it surfaces as RepositoryException,
            // not as a parser exception.
            _handler.Reply = "<html>not json</html>";
            await Assert.ThrowsAsync<RepositoryException>(() => clients.GetAllAsync(new RepositoryQueryOptions()));

            // Failure is thrown before the handler records anything, as when the server cannot be
            // reached.
            _handler.Failure = new HttpRequestException("unreachable");
            var unsent = await Assert.ThrowsAsync<RepositoryException>(() => clients.AddAsync(new Client(), new RepositoryAddOptions()));
            // The transport exception is kept as InnerException, and it is the same instance that
            // was thrown.
            Assert.Same(_handler.Failure, unsent.InnerException);
        }
    }
}
