/*
 * Gives access to DataViewFolder records over REST by forwarding to the generic helpers in
 * Repository with the "DataViewFolders" endpoint. GetById, GetByIds and GetAll pass the caller's
 * token and the endpoint straight to the base class. The token-less overloads, including Add,
 * Update, Delete and Patch, forward with CancellationToken.None to the same-named overload that
 * takes a token. The synchronous virtual reads bypass the token path entirely, and no state is
 * shared beyond the endpoint string.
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
    public partial class DataViewFolderRepository : Repository, IDataViewFolderRepository
    {
        /// <summary>
        /// Passed verbatim, mixed case included, to every base helper that this file calls with an
        /// endpoint.
        /// </summary>
        private string _endpoint = "DataViewFolders";

        /// <summary>
        /// The HTTP client goes to Repository untouched; nothing else is initialised here.
        /// </summary>
        public DataViewFolderRepository(IHttpClient automateHttpClient) : base(automateHttpClient)
        {
        }

        #region IDataViewFolderRepository GetById
        public async Task<DataViewFolder> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdAsync<DataViewFolder>(id, options, _endpoint, cancelToken);
        }
        #endregion

        #region IDataViewFolderRepository GetByIds
        public async Task<IEnumerable<DataViewFolder>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<DataViewFolder>(ids, options, _endpoint, cancelToken);
        }
        #endregion

        #region IDataViewFolderRepository GetAll
        public async Task<IEnumerable<DataViewFolder>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<DataViewFolder>(options, _endpoint, cancelToken);
        }
        #endregion

        #region Backstop CancellationTokens
        /// <summary>
        /// Each of these forwards with CancellationToken.None, so a caller using them cannot stop a
        /// slow request early.
        /// </summary>
        public async Task<DataViewFolder> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, CancellationToken.None);
        }

        public async Task<IEnumerable<DataViewFolder>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public async Task<IEnumerable<DataViewFolder>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }

        /// <summary>
        /// The write operations here carry no endpoint themselves. They reach the service only
        /// through the token-taking overloads they forward to, so their behaviour follows those
        /// overloads.
        /// </summary>
        public async Task<DataViewFolder> AddAsync(DataViewFolder entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }

        public async Task<DataViewFolder> UpdateAsync(DataViewFolder entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }

        public async Task<DataViewFolder> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }
        #endregion

        /// <summary>
        /// Virtual synchronous reads call the base helpers with the endpoint and no token, so a
        /// subclass can override them independently of the async path.
        /// </summary>
        public virtual DataViewFolder GetById(string id, RepositoryQueryOptions options)
        {
            return GetById<DataViewFolder>(id, options, _endpoint);
        }

        public virtual IEnumerable<DataViewFolder> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIds<DataViewFolder>(ids, options, _endpoint);
        }

        public virtual IEnumerable<DataViewFolder> GetAll(RepositoryQueryOptions options)
        {
            return GetAll<DataViewFolder>(options, _endpoint);
        }
    }
}
