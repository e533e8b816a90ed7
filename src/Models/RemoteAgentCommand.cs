/*
 * Declares a type with no properties, so Newtonsoft.Json serializes it as {}.
 */
namespace EvvaLin.Models
{
    public class RemoteAgentCommand
    {
    }
}
