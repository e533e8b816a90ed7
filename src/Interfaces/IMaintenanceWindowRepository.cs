/*
 * Full repository contract for MaintenanceWindow, adding nothing to IRepository.
 */
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IMaintenanceWindowRepository : IRepository<MaintenanceWindow>
    {
    }
}
