/*
 * Wraps the extensions of one request; Extensions starts as null, uninitialised.
 */
using System.Collections.Generic;

namespace EvvaLin.Models.TemporaryApiContracts.WebExtensions
{
    public class UserClassWebExtensionRequest
    {
        public List<UserClassWebExtension> Extensions { get; set; }
    }
}
