using System.Collections.Generic;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    /// <summary>
    /// Feature flags can only be listed.
    /// </summary>
    public interface IFeatureFlagsRepository
    {
        Task<IEnumerable<FeatureFlag>> GetAllAsync(RepositoryQueryOptions options);
    }
}
