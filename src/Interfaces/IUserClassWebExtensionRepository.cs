using System.Collections.Generic;
using System.Threading.Tasks;
using EvvaLin.Models.TemporaryApiContracts.WebExtensions;

namespace EvvaLin.Repositories.Interfaces
{
    /// <summary>
    /// Lists and replaces the web extensions of a user class; not a full repository.
    /// </summary>
    public interface IUserClassWebExtensionRepository
    {
        Task<IEnumerable<UserClassWebExtension>> GetUserClassWebExtensionListAsync(int userClassId, RepositoryQueryOptions options);

        Task<IEnumerable<UserClassWebExtension>> SendUserClassWebExtensionRequestAsync(UserClassWebExtensionRequest entity, int userClassId, RepositoryUpdateOptions options);
    }
}
