/*
 * Full repository contract for DataViewFolder, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IDataViewFolderRepository : IRepository<DataViewFolder>
    {
    }
}
