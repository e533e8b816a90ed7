/*
 * Holds only a string Id; this model carries no Name property.
 */
namespace EvvaLin.Models
{
    public class GroupComputer
    {
        public string Id { get; set; }
    }
}
