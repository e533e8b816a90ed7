/*
 * Provides Computer records through the Repository base class, using the endpoint in _endpoint for
 * every call. The token-taking async methods are virtual, and the token-free overloads call them,
 * so a subclass that overrides one changes both entry points. Three synchronous reads call the
 * base class's blocking counterparts with the same endpoint and no cancellation token. The async
 * and synchronous paths share only the injected IHttpClient and the endpoint.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.HttpClients;
using EvvaLin.Models;

namespace EvvaLin.Repositories.REST
{
    public class ComputerRepository : Repository, IComputerRepository
    {
        /// <summary>
        /// Endpoint passed to both the async and the synchronous base calls.
        /// </summary>
        private string _endpoint = "computers";
        public ComputerRepository(IHttpClient automateHttpClient) : base(automateHttpClient) { }
        /// <summary>
        /// Declared virtual, so a derived class can replace this lookup for both this method and
        /// its token-free overload.
        /// </summary>
        public virtual async Task<Computer> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await base.GetByIdAsync<Computer>(id, options, _endpoint, cancelToken);
        }
        public virtual async Task<IEnumerable<Computer>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await base.GetByIdsAsync<Computer>(ids, options, _endpoint, cancelToken);
        }
        public virtual async Task<IEnumerable<Computer>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await base.GetAllAsync<Computer>(options, _endpoint, cancelToken);
        }
        public virtual async Task<Computer> AddAsync(Computer entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await base.AddAsync<Computer>(entity, options, _endpoint, cancelToken);
        }
        /// <summary>
        /// The entity's Id selects the record to update, so a null entity raises
        /// NullReferenceException inside the returned task.
        /// </summary>
        public virtual async Task<Computer> UpdateAsync(Computer entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            return await base.UpdateAsync<Computer>(entity, options, entity.Id, _endpoint, cancelToken);
        }
        /// <summary>
        /// Reaches the inherited four-argument DeleteAsync, because no overload here takes an
        /// endpoint string third.
        /// </summary>
        public virtual async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }
        /// <summary>
        /// Any field changes for the patch must be carried in RepositoryPatchOptions, since only
        /// the id and options are sent.
        /// </summary>
        public virtual async Task<Computer> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await base.PatchAsync<Computer>(id, options, _endpoint, cancelToken);
        }

        /// <summary>
        /// Calls the virtual overload, so an override runs here too. For example, if a subclass
        /// overrides the token-taking GetByIdAsync, calling GetByIdAsync(id, options) runs that
        /// override with CancellationToken.None.
        /// </summary>
        public async Task<Computer> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, System.Threading.CancellationToken.None);
        }
        public async Task<IEnumerable<Computer>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, System.Threading.CancellationToken.None);
        }
        public async Task<IEnumerable<Computer>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, System.Threading.CancellationToken.None);
        }
        public async Task<Computer> AddAsync(Computer entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, System.Threading.CancellationToken.None);
        }
        public async Task<Computer> UpdateAsync(Computer entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, System.Threading.CancellationToken.None);
        }
        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, System.Threading.CancellationToken.None);
            return;
        }
        public async Task<Computer> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, System.Threading.CancellationToken.None);
        }

        public Task<string> AddCommand(string computerId, RemoteAgentCommand command, CancellationToken cancelToken)
        {
            throw new NotImplementedException();
        }



        /// <summary>
        /// The calling thread waits for the result here, and no token is involved. This path does
        /// not go through the async methods, so overriding GetByIdAsync leaves it unchanged.
        /// </summary>
        public virtual Computer GetById(string id, RepositoryQueryOptions options)
        {
            return base.GetById<Computer>(id, options, _endpoint);
        }
        /// <summary>
        /// Synchronous batch read; like GetById, it bypasses the virtual async methods and their
        /// overrides.
        /// </summary>
        public virtual IEnumerable<Computer> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return base.GetByIds<Computer>(ids, options, _endpoint);
        }
        /// <summary>
        /// Blocking read of all records under the endpoint, with no way to cancel it.
        /// </summary>
        public virtual IEnumerable<Computer> GetAll(RepositoryQueryOptions options)
        {
            return base.GetAll<Computer>(options, _endpoint);
        }


    }
}
