/*
 * Full repository contract for NetworkDevice, adding nothing to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface INetworkDeviceRepository : IRepository<NetworkDevice>
    {
    }
}
