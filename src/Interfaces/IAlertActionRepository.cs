/*
 * Full repository contract for AlertAction, adding no members to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IAlertActionRepository : IRepository<AlertAction>
    {
    }
}
