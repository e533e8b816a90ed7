/*
 * Holds a cache control entry's string Id and Name, nothing more.
 */
namespace EvvaLin.Models
{
    public class CacheControl
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
