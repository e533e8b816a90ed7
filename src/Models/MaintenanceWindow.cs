/*
 * Plain data holder for a maintenance window: string Id and Name.
 */
namespace EvvaLin.Models
{
    public class MaintenanceWindow
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
