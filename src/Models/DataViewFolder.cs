/*
 * Plain data holder for a data view folder: Id and Name.
 */
namespace EvvaLin.Models
{
    public class DataViewFolder
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
