/*
 * Full repository contract for RemoteAgentSchedule, adding nothing to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IRemoteAgentScheduleRepository : IRepository<RemoteAgentSchedule>
    {
    }
}
