/*
 * Plain data holder for a remote agent schedule: Id and Name.
 */
namespace EvvaLin.Models
{
    public class RemoteAgentSchedule
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
