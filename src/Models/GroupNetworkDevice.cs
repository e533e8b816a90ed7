/*
 * Holds only a string Id; this model carries no Name property.
 */
namespace EvvaLin.Models
{
    public class GroupNetworkDevice
    {
        public string Id { get; set; }
    }
}
