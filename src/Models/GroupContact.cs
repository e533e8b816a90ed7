/*
 * Holds only a string Id; this model carries no Name property.
 */
namespace EvvaLin.Models
{
    public class GroupContact
    {
        public string Id { get; set; }
    }
}
