/*
 * Full repository contract for Contact, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IContactRepository : IRepository<Contact>
    {
    }
}
