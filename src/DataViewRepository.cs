/*
 * Provides DataView records over REST by passing the "DataViews" endpoint to the generic helpers
 * in Repository. GetById, GetByIds, GetAll and Delete take a CancellationToken and forward it,
 * together with the endpoint, to the base class. Every token-less overload, including Add, Update
 * and Patch, calls the same-named token-taking overload with CancellationToken.None. The
 * synchronous virtual reads go straight to the base helpers, and the endpoint string is the only
 * state this class adds.
 */
using EvvaLin.Models;
using System;
using System.Threading;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Threading.Tasks;
using EvvaLin.HttpClients;
namespace EvvaLin.Repositories.REST
{
    public partial class DataViewRepository : Repository, IDataViewRepository
    {
        /// <summary>
        /// Endpoint segment shared by all calls in this class, sent with its mixed case unchanged.
        /// </summary>
        private string _endpoint = "DataViews";

        /// <summary>
        /// The HTTP client is handed to the Repository base without further setup.
        /// </summary>
        public DataViewRepository(IHttpClient automateHttpClient) : base(automateHttpClient)
        {
        }

        #region IDataViewRepository GetById
        public async Task<DataView> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdAsync<DataView>(id, options, _endpoint, cancelToken);
        }
        #endregion

        #region IDataViewRepository GetByIds
        public async Task<IEnumerable<DataView>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<DataView>(ids, options, _endpoint, cancelToken);
        }
        #endregion

        #region IDataViewRepository GetAll
        public async Task<IEnumerable<DataView>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<DataView>(options, _endpoint, cancelToken);
        }
        #endregion

        #region IDataViewRepository Delete
        /// <summary>
        /// Delete returns no entity; the task completes when the base helper finishes with the
        /// given id and endpoint.
        /// </summary>
        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }
        #endregion

        #region Backstop CancellationTokens
        /// <summary>
        /// Token-less overloads fill in CancellationToken.None, so requests made through them run
        /// until they succeed or fail.
        /// </summary>
        public async Task<DataView> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, CancellationToken.None);
        }

        public async Task<IEnumerable<DataView>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public async Task<IEnumerable<DataView>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }

        /// <summary>
        /// Add, Update and Patch appear here only in token-less form, each relying on a
        /// three-argument overload of the same name to do the work.
        /// </summary>
        public async Task<DataView> AddAsync(DataView entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }

        public async Task<DataView> UpdateAsync(DataView entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }

        public async Task<DataView> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }
        #endregion

        /// <summary>
        /// Synchronous, overridable reads that use the base helpers with the endpoint and no
        /// cancellation support.
        /// </summary>
        public virtual DataView GetById(string id, RepositoryQueryOptions options)
        {
            return GetById<DataView>(id, options, _endpoint);
        }

        public virtual IEnumerable<DataView> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIds<DataView>(ids, options, _endpoint);
        }

        public virtual IEnumerable<DataView> GetAll(RepositoryQueryOptions options)
        {
            return GetAll<DataView>(options, _endpoint);
        }
    }
}
