/*
 * Checks the URL, HTTP method and sometimes the JSON body that each specialised repository sends,
 * and how it reads the canned reply back into models, using a RecordingHandler that records
 * requests in place of a server. Each test builds a repository over the handler's client. It sets
 * Reply (and sometimes Status) before the call that should read it, then inspects the last
 * recorded request with AssertLast. AssertLast compares the full path below the base address as
 * exact text, so a change in a route's casing, nesting or trailing slash fails these tests.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using EvvaLin.Models;
using EvvaLin.Models.TemporaryApiContracts.WebExtensions;
using EvvaLin.Repositories.REST.RepositoryExceptions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace EvvaLin.Repositories.REST.Tests
{
    /// <summary>
    /// The repositories whose endpoints or keys differ from the plain entity collection.
    /// </summary>
    public class EntityRepositoryTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test starts with an empty
        /// request list, an OK status and a "[]" reply.
        /// </summary>
        private readonly RecordingHandler _handler = new RecordingHandler();

        [Fact]
        public async Task GroupMembershipDelete_GoesToTheHashOfGroupAndComputerIds()
        {
            await new GroupComputerRepository(_handler.Client()).DeleteAsync("12", "7", new RepositoryDeleteOptions());

            // The expected path segment is a fixed value for group 12 and computer 7 rather than
            // either raw id, so any change to how the pair becomes the key breaks this assertion.
            _handler.AssertLast(HttpMethod.Delete, "groupcomputers/b69c609364b1a7cba3e3568d8f357368");
        }

        [Fact]
        public async Task Locations_AreAddressedByTheirIntId()
        {
            var locations = new LocationRepository(_handler.Client());
            // Reads go to the collection endpoint and answer with an array, so the reply is a
            // one-element list even when a single id is asked for.
            _handler.Reply = "[{\"Id\":42,\"Name\":\"Hall\"}]";

            var location = await locations.GetLocationAsync(42, new RepositoryQueryOptions(), CancellationToken.None);

            // The int id travels as the ids query parameter, the same form the base repository
            // uses for string ids.
            Assert.Equal("?ids=42", _handler.AssertLast(HttpMethod.Get, "locations").Url.Query);
            Assert.Equal("Hall", location.Name);

            // Update answers with one object rather than an array, so the reply is swapped before
            // the PUT, which puts the id in the path.
            _handler.Reply = "{\"Id\":42,\"Name\":\"Lobby\"}";
            await locations.UpdateLocationAsync(new Location { Id = 42, Name = "Lobby" }, new RepositoryUpdateOptions(), CancellationToken.None);
            _handler.AssertLast(HttpMethod.Put, "locations/42");
        }

        [Fact]
        public async Task UserSettings_LiveUnderTheUser_AndAreFoundByName()
        {
            var settings = new UserSettingRepository(_handler.Client());
            _handler.Reply = "[{\"UserId\":42,\"Name\":\"Theme\",\"Value\":\"dark\"}]";

            // The setting name is sent as a condition filter on the user's settings collection,
            // not as a path segment.
            var setting = await settings.GetUserSettingAsync(42, "Theme");

            // ParseQueryString decodes the URL-encoded condition so it can be compared as plain
            // text.
            var query = HttpUtility.ParseQueryString(_handler.AssertLast(HttpMethod.Get, "users/42/settings").Url.Query);
            Assert.Equal("Name eq 'Theme'", query["condition"]);
            Assert.Equal("dark", setting.Value);

            _handler.Reply = "[]";
            // An empty array reply yields null instead of throwing.
            Assert.Null(await settings.GetUserSettingAsync(42, "Missing"));

            _handler.Reply = "{\"UserId\":42,\"Name\":\"Lang\",\"Value\":\"en\"}";
            await settings.AddAsync(new UserSetting { UserId = 42, Name = "Lang", Value = "en" }, new RepositoryAddOptions());
            // Adding posts to the owning user's collection, built from the entity's UserId of 42.
            _handler.AssertLast(HttpMethod.Post, "users/42/settings");

            var operation = new RepositoryPatchOperation { PatchType = RepositoryPatchOperationType.Replace, Path = "/Value", Value = "light" };
            await settings.PatchUserSettingAsync("42", "Theme", operation);
            // The patch path ends with a slash after the setting name, and because AssertLast
            // compares exactly, that slash is part of what is checked.
            _handler.AssertLast(HttpMethod.Patch, "users/42/settings/Theme/");
        }

        [Fact]
        public async Task UserFavorites_AreAddedUnderTheUser_AndDeletedById()
        {
            var favorites = new UserFavoriteRepository(_handler.Client());
            _handler.Reply = "{\"Id\":12,\"UserId\":3,\"Name\":\"Dashboard\"}";

            var favorite = await favorites.AddUserFavoriteAsync(new UserFavorite { UserId = 3, Name = "Dashboard" }, new RepositoryAddOptions());

            // Favorites use capitalised segments, and the comparison is case-sensitive, so
            // users/3/favorites would not match.
            _handler.AssertLast(HttpMethod.Post, "Users/3/Favorites");
            // The returned favorite is parsed from the reply, so its Id of 12 comes from the
            // server, not from the entity sent.
            Assert.Equal(12, favorite.Id);

            await favorites.DeleteUserFavoriteAsync(12, new RepositoryDeleteOptions());
            // Delete takes only the favorite id, and the route it builds carries 0 in the user
            // segment.
            _handler.AssertLast(HttpMethod.Delete, "Users/0/Favorites/12");
        }

        [Fact]
        public async Task UserClassWebExtensions_AreReplacedAndListed()
        {
            var extensions = new UserClassWebExtensionRepository(_handler.Client());
            _handler.Reply = "[{\"Id\":\"1\",\"Name\":\"Maps\"}]";
            var request = new UserClassWebExtensionRequest { Extensions = new[] { new UserClassWebExtension { Id = "1", Name = "Maps" } }.ToList() };

            // The whole extension list goes in one PUT for user class 7, and the reply array
            // becomes the result.
            var replaced = await extensions.SendUserClassWebExtensionRequestAsync(request, 7, new RepositoryUpdateOptions());

            // The body is the serialized request, so the first extension's Name sits under
            // Extensions[0].
            var body = JObject.Parse(_handler.AssertLast(HttpMethod.Put, "UserClasses/7/WebExtensions").Body);
            Assert.Equal("Maps", (string)body["Extensions"][0]["Name"]);
            Assert.Equal("Maps", replaced.Single().Name);

            // Reply is left as it was, so the GET listing reads the same one-element array.
            var listed = await extensions.GetUserClassWebExtensionListAsync(7, new RepositoryQueryOptions());
            _handler.AssertLast(HttpMethod.Get, "UserClasses/7/WebExtensions");
            Assert.Equal("1", listed.Single().Id);
        }

        [Fact]
        public async Task UserAvatar_IsReadFromTheUsersAvatar()
        {
            // The avatar endpoint answers with a single object whose Avatar string is returned
            // unchanged.
            _handler.Reply = "{\"Avatar\":\"aGk=\"}";

            var avatars = new UserAvatarRepository(_handler.Client());
            var avatar = await avatars.GetByIdAsync("5");

            _handler.AssertLast(HttpMethod.Get, "Users/5/Avatar");
            Assert.Equal("aGk=", avatar.Avatar);

            // Only the status changes; with the same valid body, a 401 still becomes
            // RepositoryNotAuthenticatedException.
            _handler.Status = HttpStatusCode.Unauthorized;
            await Assert.ThrowsAsync<RepositoryNotAuthenticatedException>(() => avatars.GetByIdAsync("5"));
        }

        [Fact]
        public async Task FeatureFlags_AreListed()
        {
            _handler.Reply = "[{\"Id\":\"1\",\"Name\":\"NewUi\"}]";

            var flags = await new FeatureFlagRepository(_handler.Client()).GetAllAsync(new RepositoryQueryOptions());

            // Flags come from the lower-case featureflags collection.
            _handler.AssertLast(HttpMethod.Get, "featureflags");
            Assert.Equal("NewUi", flags.Single().Name);
        }

        [Fact]
        public async Task SystemContacts_AreReadAsContacts()
        {
            _handler.Reply = "[{\"Id\":\"1\",\"Name\":\"Helpdesk\"}]";

            var contacts = await new SystemContactRepository(_handler.Client()).GetAllAsync(new RepositoryQueryOptions());

            // Contacts come from the lower-case systemcontacts collection.
            _handler.AssertLast(HttpMethod.Get, "systemcontacts");
            Assert.Equal("Helpdesk", contacts.Single().Name);
        }
    }
}
