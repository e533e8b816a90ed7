/*
 * Full repository contract for CacheControl, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface ICacheControlRepository : IRepository<CacheControl>
    {
    }
}
