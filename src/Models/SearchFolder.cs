/*
 * Plain data holder for a search folder: string Id and Name.
 */
namespace EvvaLin.Models
{
    public class SearchFolder
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
