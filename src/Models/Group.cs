/*
 * Plain data holder for a group: a string Id and Name.
 */
namespace EvvaLin.Models
{
    public class Group
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
