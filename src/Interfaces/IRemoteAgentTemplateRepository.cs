/*
 * Full repository contract for RemoteAgentTemplate, adding nothing to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IRemoteAgentTemplateRepository : IRepository<RemoteAgentTemplate>
    {
    }
}
