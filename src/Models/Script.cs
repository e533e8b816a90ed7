/*
 * Plain data holder for a script: a string Id and Name.
 */
namespace EvvaLin.Models
{
    public class Script
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
