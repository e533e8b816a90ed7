/*
 * Reads, adds and patches one user's settings over REST by formatting the user id, and the setting
 * name where needed, into relative endpoint paths that go to the inherited Repository helpers.
 * Single-setting lookups build a Name equality condition and reuse the list query, returning the
 * first match or null. Interface members that lack a user id, along with get-by-id, get-all,
 * update, delete and id-only patch, are stubs whose returned task faults with
 * NotImplementedException. The only state is the HTTP client handed to the base constructor.
 */
using EvvaLin.Extensions;
using EvvaLin.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.HttpClients;

namespace EvvaLin.Repositories.REST
{
    public class UserSettingRepository : Repository, IUserSettingRepository
    {
        /// <summary>
        /// Collection path where {0} is the user id, so user 42 gives users/42/settings.
        /// </summary>
        private const string _rootEndpoint = "users/{0}/settings";
        /// <summary>
        /// Path to one setting where {0} is the user id and {1} the setting name, so 42 and Theme
        /// give users/42/settings/Theme.
        /// </summary>
        private const string _settingEndpoint = "users/{0}/settings/{1}";

        public UserSettingRepository(IHttpClient automateHttpClient) : base(automateHttpClient)
        {
        }

        /// <summary>
        /// Stub for the interface overload without a user id. Because the method is async, the
        /// exception is stored in the returned task and surfaces on await rather than at the call.
        /// </summary>
        public async Task<IEnumerable<UserSetting>> GetUserSettingListAsync(RepositoryQueryOptions options,
            CancellationToken cancelToken = default)
        {
            // Awaiting an already completed task gives the method an await without yielding.
            await Task.FromResult(true);
            throw new NotImplementedException(
                "GetUserSettingListAsync() Interface method does not contain the parameter userId and cannot be used " +
                "in the client implementation.");
        }

        /// <summary>
        /// Lists one user's settings by passing the query options and that user's collection path
        /// to the base GetAllAsync.
        /// </summary>
        public async Task<IEnumerable<UserSetting>> GetUserSettingListAsync(int userId,
            RepositoryQueryOptions options, CancellationToken cancelToken = default)
        {
            return await GetAllAsync<UserSetting>(options, String.Format(_rootEndpoint, userId), cancelToken);
        }


        /// <summary>
        /// Blocking twin of the async list method, using the same path and options.
        /// </summary>
        public IEnumerable<UserSetting> GetUserSettingList(int userId, RepositoryQueryOptions options)
        {
            return GetAll<UserSetting>(options, String.Format(_rootEndpoint, userId));
        }


        public async Task<UserSetting> GetUserSettingAsync(string settingName, RepositoryQueryOptions options,
            CancellationToken cancelToken = default)
        {
            await Task.FromResult(true);
            throw new NotImplementedException(
                "GetUserSettingAsync() Interface method does not contain the parameter userId and cannot be used " +
                "in the client implementation.");
        }

        /// <summary>
        /// Finds one setting by filtering the user's list on Name, so a lookup costs one list
        /// request.
        /// </summary>
        public async Task<UserSetting> GetUserSettingAsync(int userId, string settingName,
            CancellationToken cancelToken = default)
        {
            RepositoryQueryOptions queryOptions = new RepositoryQueryOptions();
            // The name is placed between single quotes as given, so Theme becomes the condition
            // Name eq 'Theme'.
            queryOptions.Condition = Expression.Create($"Name eq '{settingName}'");
            var settings = await GetUserSettingListAsync(userId, queryOptions, cancelToken);
            // An empty result returns null instead of letting First throw on an empty sequence.
            if (!settings.Any())
                return null;
            return settings.First();
        }


        /// <summary>
        /// Synchronous counterpart of GetUserSettingAsync, with the same filter and the same
        /// null-on-empty rule.
        /// </summary>
        public UserSetting GetUserSetting(int userId, string settingName)
        {
            RepositoryQueryOptions queryOptions = new RepositoryQueryOptions();
            queryOptions.Condition = Expression.Create($"Name eq '{settingName}'");
            var settings = GetUserSettingList(userId, queryOptions);
            if (!settings.Any())
                return null;
            return settings.First();
        }


        public async Task<UserSetting> AddUserSettingAsync(UserSetting setting, RepositoryAddOptions options,
            CancellationToken cancelToken = default)
        {
            await Task.FromResult(true);
            throw new NotImplementedException(
                "AddUserSettingAsync() Interface method does not contain the parameter userId and cannot be used " +
                "in the client implementation.");
        }
        

        /// <summary>
        /// The user comes from the entity itself, so entity.UserId must be set before the call or
        /// the setting is posted under the wrong path.
        /// </summary>
        public async Task<UserSetting> AddAsync(UserSetting entity, RepositoryAddOptions options,
            CancellationToken cancelToken = default)
        {
            return await AddAsync(entity, options, String.Format(_rootEndpoint, entity.UserId), cancelToken);
        }


        public async Task<UserSetting> PatchUserSettingAsync(string settingName, RepositoryPatchOptions options, CancellationToken cancelToken = default)
        {
            await Task.FromResult(true);
            throw new NotImplementedException(
                "PatchUserSettingAsync() Interface method does not contain the parameter userId and cannot be used " +
                "in the client implementation.");
        }

        /// <summary>
        /// Patches one setting with a single operation by wrapping it in new patch options and
        /// aiming at the setting path.
        /// </summary>
        public async Task<UserSetting> PatchUserSettingAsync(string userId, string settingName, RepositoryPatchOperation operation, CancellationToken cancelToken = default)
        {
            RepositoryPatchOptions patchOptions = new RepositoryPatchOptions();
            patchOptions.Operations.Add(operation);
            // The resource is named by the formatted path holding the user id and setting name,
            // and the id argument is left empty.
            return await PatchAsync<UserSetting>(string.Empty, patchOptions, String.Format(_settingEndpoint, userId, settingName), cancelToken);
        }

        /// <summary>
        /// From here on, unsupported interface members fault their task with
        /// NotImplementedException, in the same way as the stubs above.
        /// </summary>
        public async Task<IEnumerable<UserSetting>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options,
            CancellationToken cancelToken)
        {
            await Task.FromResult(true);
            throw new NotImplementedException(
                "GetByIdsAsync() Interface method is not compatible with endpoint and model for UserSetting.");
        }

        public async Task<IEnumerable<UserSetting>> GetAllAsync(RepositoryQueryOptions options,
            CancellationToken cancelToken)
        {
            await Task.FromResult(true);
            throw new NotImplementedException(
                "GetAllAsync() Interface method is not compatible with endpoint and model for UserSetting.");
        }

        public async Task<UserSetting> UpdateAsync(UserSetting entity, RepositoryUpdateOptions options,
            CancellationToken cancelToken)
        {
            await Task.FromResult(true);
            throw new NotImplementedException("HttpPut is not allowed in current REST web implementation.");
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            await Task.FromResult(true);
            throw new NotImplementedException("HttpDelete is not allowed in current REST web implementation.");
        }

        /// <summary>
        /// Faulting stub. Patching a setting goes through the overload that takes userId,
        /// settingName and one operation.
        /// </summary>
        public async Task<UserSetting> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            await Task.FromResult(true);
            throw new NotImplementedException("Interface method is not capable of handling this request. Please use " +
                  "PatchViaOperationAsync() via the concrete UserSettingRepository class.");
        }

        public async Task<UserSetting> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken = default)
        {
            await Task.FromResult(true);
            throw new NotImplementedException(
                "GetByIdAsync() Interface method is not compatible with endpoint and model for UserSetting.");
        }
    }
}
