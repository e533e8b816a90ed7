/*
 * Plain data holder for a retired asset: string Id and Name.
 */
namespace EvvaLin.Models
{
    public class RetiredAsset
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
