/*
 * Full repository contract for Group, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IGroupRepository : IRepository<Group>
    {
    }
}
