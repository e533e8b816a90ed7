namespace EvvaLin.Repositories
{
    /// <summary>
    /// Options of add requests; none are defined yet.
    /// </summary>
    public class RepositoryAddOptions
    {
    }
}
