/*
 * Holds one web extension's string Id and Name, with no logic.
 */
namespace EvvaLin.Models.TemporaryApiContracts.WebExtensions
{
    public class UserClassWebExtension
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
