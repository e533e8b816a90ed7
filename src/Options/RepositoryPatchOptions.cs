using System.Collections.Generic;

namespace EvvaLin.Repositories
{
    /// <summary>
    /// The operations of a patch, applied in order.
    /// </summary>
    public class RepositoryPatchOptions
    {
        public List<RepositoryPatchOperation> Operations { get; set; } = new List<RepositoryPatchOperation>();
    }
}
