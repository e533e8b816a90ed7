/*
 * Holds a favorite with an int Id and UserId, plus Name.
 */
namespace EvvaLin.Models
{
    public class UserFavorite
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public string Name { get; set; }
    }
}
