/*
 * Full repository contract for GroupNetworkDevice, adding nothing to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IGroupNetworkDeviceRepository : IRepository<GroupNetworkDevice>
    {
    }
}
