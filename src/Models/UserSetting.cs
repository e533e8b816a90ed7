/*
 * Holds a setting keyed by UserId and Name; it has no Id.
 */
namespace EvvaLin.Models
{
    public class UserSetting
    {
        public int UserId { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
