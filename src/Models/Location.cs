/*
 * Holds a location; unlike most models here, its Id is an int.
 */
namespace EvvaLin.Models
{
    public class Location
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
