/*
 * Full repository contract for GroupContact, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IGroupContactRepository : IRepository<GroupContact>
    {
    }
}
