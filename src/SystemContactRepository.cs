/*
 * Serves Contact records from the endpoint segment systemcontacts, fulfilling IContactRepository
 * by forwarding each call to generic helpers inherited from Repository. The cancellable async
 * methods call those helpers directly, and their token-free twins pass CancellationToken.None.
 * Synchronous virtual reads cover get-by-id, get-by-ids and get-all. Apart from the Contact entity
 * type and this endpoint, the class has no logic of its own.
 */
using EvvaLin.HttpClients;
using EvvaLin.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EvvaLin.Repositories.REST
{
    public class SystemContactRepository : Repository, IContactRepository
    {
        public SystemContactRepository(IHttpClient automateHttpClient)
            : base(automateHttpClient)
        {
        }

        /// <summary>
        /// Endpoint segment for the contacts handled here; every inherited call receives it.
        /// </summary>
        private string _endpoint = "systemcontacts";

        public async Task<Contact> GetByIdAsync(string id, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetByIdAsync<Contact>(id, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<Contact>> GetByIdsAsync(IEnumerable<string> ids, RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            // The id sequence is handed on as given; this class does not check, deduplicate or
            // materialize it.
            return await GetByIdsAsync<Contact>(ids, options, _endpoint, cancelToken);
        }

        public async Task<IEnumerable<Contact>> GetAllAsync(RepositoryQueryOptions options, CancellationToken cancelToken)
        {
            return await GetAllAsync<Contact>(options, _endpoint, cancelToken);
        }

        public async Task<Contact> AddAsync(Contact entity, RepositoryAddOptions options, CancellationToken cancelToken)
        {
            return await AddAsync<Contact>(entity, options, _endpoint, cancelToken);
        }

        public async Task<Contact> UpdateAsync(Contact entity, RepositoryUpdateOptions options, CancellationToken cancelToken)
        {
            // The update target comes from entity.Id, so the Contact must be non-null and hold the
            // id of the record to change.
            return await UpdateAsync<Contact>(entity, options, entity.Id, _endpoint, cancelToken);
        }

        public async Task DeleteAsync(string id, RepositoryDeleteOptions options, CancellationToken cancelToken)
        {
            // Without _endpoint, the call would match this very method and recurse; the fourth
            // argument is what reaches the inherited helper.
            await DeleteAsync(id, options, _endpoint, cancelToken);
        }

        public async Task<Contact> PatchAsync(string id, RepositoryPatchOptions options, CancellationToken cancelToken)
        {
            return await PatchAsync<Contact>(id, options, _endpoint, cancelToken);
        }

        public async Task<Contact> GetByIdAsync(string id, RepositoryQueryOptions options)
        {
            // Token-free overloads such as this one run the request with CancellationToken.None,
            // so it cannot be cancelled.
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

        /// <summary>
        /// Virtual synchronous read that calls the inherited helper directly instead of waiting on
        /// the async path.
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
