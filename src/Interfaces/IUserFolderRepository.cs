/*
 * Full repository contract for UserFolder, declared in the Interfaces sub-namespace.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories.Interfaces
{
    public interface IUserFolderRepository : IRepository<UserFolder>
    {
    }
}
