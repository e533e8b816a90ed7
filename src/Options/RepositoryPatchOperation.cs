namespace EvvaLin.Repositories
{
    /// <summary>
    /// One patch operation: its type, the path it targets and the value it sets.
    /// </summary>
    public class RepositoryPatchOperation
    {
        public RepositoryPatchOperationType PatchType { get; set; }
        public string Path { get; set; }
        public object Value { get; set; }
    }
}
