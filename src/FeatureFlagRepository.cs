/*
 * Reads feature flags from the "featureflags" REST endpoint through the inherited generic
 * GetAllAsync, offering only that one read operation.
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
    public class FeatureFlagRepository : Repository, IFeatureFlagsRepository
    {
        private string _endpoint = "featureflags";

        public FeatureFlagRepository(IHttpClient automateHttpClient) : base(automateHttpClient)
        {
        }

        #region IFeatureFlagRepository GetAll
        /// <summary>
        /// No token parameter exists here, so the request always runs with CancellationToken.None.
        /// </summary>
        public async Task<IEnumerable<FeatureFlag>> GetAllAsync(RepositoryQueryOptions options)
        {
            return await GetAllAsync<FeatureFlag>(options, _endpoint, CancellationToken.None);
        }
        #endregion
    }
}
