/*
 * Full repository contract for DataView, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IDataViewRepository : IRepository<DataView>
    {
    }
}
