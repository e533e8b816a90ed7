/*
 * Plain data holder for a network device: string Id and Name.
 */
namespace EvvaLin.Models
{
    public class NetworkDevice
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
