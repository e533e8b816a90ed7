/*
 * Names the three kinds of operation a RepositoryPatchOperation can carry.
 */
namespace EvvaLin.Repositories
{
    public enum RepositoryPatchOperationType
    {
        Add,
        Replace,
        Delete
    }
}
