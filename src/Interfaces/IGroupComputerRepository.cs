/*
 * Full repository contract for GroupComputer, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IGroupComputerRepository : IRepository<GroupComputer>
    {
    }
}
