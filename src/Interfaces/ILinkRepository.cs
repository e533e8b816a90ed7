/*
 * Full repository contract for Link, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface ILinkRepository : IRepository<Link>
    {
    }
}
