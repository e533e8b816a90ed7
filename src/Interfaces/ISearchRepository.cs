/*
 * Full repository contract for Search, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface ISearchRepository : IRepository<Search>
    {
    }
}
