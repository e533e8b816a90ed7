/*
 * Location repository contract; ids stay strings though Location.Id is an int.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface ILocationRepository : IRepository<Location>
    {
    }
}
