/*
 * Gives access to remote-agent schedule records through the REST repository base, bound to a
 * single endpoint. Reads by id, by id list and of all records, plus delete, are awaited straight
 * through the generic base helpers with the caller's token. Every overload without a token
 * forwards to the cancellable version using CancellationToken.None, including add, update and
 * patch.
 */
namespace EvvaLin.Repositories.REST
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using HttpClients;
    using Models;

    public partial class RemoteAgentScheduleRepository : Repository, IRemoteAgentScheduleRepository
    {
        /// <summary>
        /// Passed to each generic helper so all schedule requests go to the same resource.
        /// </summary>
        private string _endpoint = "RemoteAgentSchedules";

        public RemoteAgentScheduleRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {
        }

        public async Task<RemoteAgentSchedule> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdAsync<RemoteAgentSchedule>(id, options, _endpoint, cancelToken);
        }

        /// <summary>
        /// Passes the id sequence on unchanged; handling of empty or duplicate ids is left to the
        /// base helper.
        /// </summary>
        public async Task<IEnumerable<RemoteAgentSchedule>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<RemoteAgentSchedule>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<RemoteAgentSchedule>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<RemoteAgentSchedule>(options, _endpoint, cancelToken);
        }

        /// <summary>
        /// Delete yields no entity, so the base call is only awaited and the caller receives
        /// nothing beyond task completion.
        /// </summary>
        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public Task<RemoteAgentSchedule> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return GetByIdAsync(id, options, CancellationToken.None);
        }

        public Task<IEnumerable<RemoteAgentSchedule>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public Task<IEnumerable<RemoteAgentSchedule>> GetAllAsync(RepositoryQueryOptions options)
        {
            return GetAllAsync(options, CancellationToken.None);
        }

        /// <summary>
        /// Add, update and patch bind to overloads that take a CancellationToken; passing
        /// CancellationToken.None means these calls cannot be cancelled.
        /// </summary>
        public Task<RemoteAgentSchedule> AddAsync(RemoteAgentSchedule entity, RepositoryAddOptions options)
        {
            return AddAsync(entity, options, CancellationToken.None);
        }

        public Task<RemoteAgentSchedule> UpdateAsync(RemoteAgentSchedule entity, RepositoryUpdateOptions options)
        {
            return UpdateAsync(entity, options, CancellationToken.None);
        }

        public Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            return DeleteAsync(id, options, CancellationToken.None);
        }

        public Task<RemoteAgentSchedule> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return PatchAsync(id, options, CancellationToken.None);
        }
    }
}
