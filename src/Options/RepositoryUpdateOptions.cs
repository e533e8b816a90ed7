namespace EvvaLin.Repositories
{
    /// <summary>
    /// Options of update requests; none are defined yet.
    /// </summary>
    public class RepositoryUpdateOptions
    {
    }
}
