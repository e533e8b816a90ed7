/*
 * Plain data holder for a computer: a string Id and Name.
 */
namespace EvvaLin.Models
{
    public class Computer
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
