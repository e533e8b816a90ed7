/*
 * Holds an alert action's string Id and Name, with no logic.
 */
namespace EvvaLin.Models
{
    public class AlertAction
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
