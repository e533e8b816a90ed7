/*
 * Plain data holder for a client: a string Id and Name.
 */
namespace EvvaLin.Models
{
    public class Client
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
