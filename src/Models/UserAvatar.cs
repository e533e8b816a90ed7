/*
 * Holds a single Avatar string; this model has no Id.
 */
namespace EvvaLin.Models
{
    public class UserAvatar
    {
        public string Avatar { get; set; }
    }
}
