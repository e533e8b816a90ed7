/*
 * Plain data holder for a search: a string Id and Name.
 */
namespace EvvaLin.Models
{
    public class Search
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
