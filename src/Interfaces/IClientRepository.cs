/*
 * Full repository contract for Client, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IClientRepository : IRepository<Client>
    {
    }
}
