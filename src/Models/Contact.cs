/*
 * Plain data holder for a contact: a string Id and Name.
 */
namespace EvvaLin.Models
{
    public class Contact
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
