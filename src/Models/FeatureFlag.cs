/*
 * Holds a feature flag's string Id and Name, with no logic.
 */
namespace EvvaLin.Models
{
    public class FeatureFlag
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
