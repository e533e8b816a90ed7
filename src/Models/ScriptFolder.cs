/*
 * Plain data holder for a script folder: string Id and Name.
 */
namespace EvvaLin.Models
{
    public class ScriptFolder
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
