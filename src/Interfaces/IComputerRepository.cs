/*
 * Full repository contract for Computer, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IComputerRepository : IRepository<Computer>
    {
    }
}
