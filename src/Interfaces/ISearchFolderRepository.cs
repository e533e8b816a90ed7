/*
 * Full repository contract for SearchFolder, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface ISearchFolderRepository : IRepository<SearchFolder>
    {
    }
}
