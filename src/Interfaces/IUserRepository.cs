/*
 * Full repository contract for User, declared in the Interfaces sub-namespace.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories.Interfaces
{
    public interface IUserRepository : IRepository<User>
    {
    }
}
