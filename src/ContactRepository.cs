/*
 * Exposes Contact records from a REST service by forwarding each call to the generic helpers
 * inherited from Repository, always passing the fixed "contacts" endpoint so the base class can
 * build the request. Each operation comes in up to three forms. One is asynchronous and takes a
 * CancellationToken. One is asynchronous without a token and forwards with CancellationToken.None.
 * For the three read operations there is also a synchronous virtual form. The class keeps no state
 * beyond the endpoint name and what the base constructor holds, so its calls need no particular
 * order.
 */
using EvvaLin.Models;
using EvvaLin.Repositories;
using System;
using System.Threading;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Threading.Tasks;
using EvvaLin.HttpClients;
namespace EvvaLin.Repositories.REST
{
    public class ContactRepository : Repository, IContactRepository
    {
        /// <summary>
        /// Resource segment handed to every base-class call, so changing it retargets all
        /// operations of this repository at once. It is an instance field rather than a const, but
        /// nothing here reassigns it.
        /// </summary>
        private string _endpoint = "contacts";

        /// <summary>
        /// The HTTP client is passed to Repository unchanged; this class adds no setup of its own.
        /// </summary>
        public ContactRepository(IHttpClient automateHttpClient) : base(automateHttpClient)
        {
        }

        #region IContactRepository GetById
        public async Task<Contact> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdAsync<Contact>(id, options, _endpoint, cancelToken);
        }
        #endregion

        #region IContactRepository GetByIds
        public async Task<IEnumerable<Contact>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdsAsync<Contact>(ids, options, _endpoint, cancelToken);
        }
        #endregion

        #region IContactRepository GetAll
        public async Task<IEnumerable<Contact>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<Contact>(options, _endpoint, cancelToken);
        }
        #endregion

        #region IContactRepository Add
        public async Task<Contact> AddAsync(Contact entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<Contact>(entity, options, _endpoint, cancelToken);
        }
        #endregion

        #region IContactRepository Update
        public async Task<Contact> UpdateAsync(Contact entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // Unlike Add, the target id comes from entity.Id rather than a separate argument, so
            // the entity must already carry its id when Update is called. The generic type is
            // inferred from the entity argument.
            return await UpdateAsync(entity, options, entity.Id, _endpoint, cancelToken);
        }
        #endregion

        #region IContactRepository Delete
        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }
        #endregion

        #region IContactRepository Patch
        /// <summary>
        /// Patch receives only an id and the options, so whatever changes are applied must travel
        /// inside RepositoryPatchOptions.
        /// </summary>
        public async Task<Contact> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<Contact>(id, options, _endpoint, cancelToken);
        }
        #endregion

        #region Backstop CancellationTokens
        /// <summary>
        /// Each overload without a token forwards to its token-taking counterpart with
        /// CancellationToken.None, so these calls cannot be cancelled by the caller.
        /// </summary>
        public async Task<Contact> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            return await GetByIdAsync(id, options, CancellationToken.None);
        }

        public async Task<IEnumerable<Contact>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return await GetByIdsAsync(ids, options, CancellationToken.None);
        }

        public async Task<IEnumerable<Contact>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync(options, CancellationToken.None);
        }

        public async Task<Contact> AddAsync(Contact entity, RepositoryAddOptions options)
        {
            return await AddAsync(entity, options, CancellationToken.None);
        }

        public async Task<Contact> UpdateAsync(Contact entity, RepositoryUpdateOptions options)
        {
            return await UpdateAsync(entity, options, CancellationToken.None);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options)
        {
            await DeleteAsync(id, options, CancellationToken.None);
        }

        public async Task<Contact> PatchAsync(string id, RepositoryPatchOptions options)
        {
            return await PatchAsync(id, options, CancellationToken.None);
        }
        #endregion

        /// <summary>
        /// The synchronous reads are virtual, so a subclass can replace them. They call the base
        /// helpers directly and take no cancellation token at all.
        /// </summary>
        public virtual Contact GetById(string id, RepositoryQueryOptions options)
        {
            return GetById<Contact>(id, options, _endpoint);
        }

        public virtual IEnumerable<Contact> GetByIds(IEnumerable<string> ids, RepositoryQueryOptions options)
        {
            return GetByIds<Contact>(ids, options, _endpoint);
        }

        public virtual IEnumerable<Contact> GetAll(RepositoryQueryOptions options)
        {
            return GetAll<Contact>(options, _endpoint);
        }
    }
}
