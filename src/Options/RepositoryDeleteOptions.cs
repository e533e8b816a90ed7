namespace EvvaLin.Repositories
{
    /// <summary>
    /// Options of delete requests; none are defined yet.
    /// </summary>
    public class RepositoryDeleteOptions
    {
    }
}
