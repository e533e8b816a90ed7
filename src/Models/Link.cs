/*
 * Plain data holder for a link: a string Id and Name.
 */
namespace EvvaLin.Models
{
    public class Link
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
