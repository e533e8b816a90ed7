/*
 * Plain data holder for a user folder: string Id and Name.
 */
namespace EvvaLin.Models
{
    public class UserFolder
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
