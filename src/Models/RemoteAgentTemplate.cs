/*
 * Plain data holder for a remote agent template: Id and Name.
 */
namespace EvvaLin.Models
{
    public class RemoteAgentTemplate
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
