/*
 * Plain data holder for a data view: string Id and Name.
 */
namespace EvvaLin.Models
{
    public class DataView
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
