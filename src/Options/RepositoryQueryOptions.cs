using System.Collections.Generic;
using EvvaLin.Extensions;

namespace EvvaLin.Repositories
{
    /// <summary>
    /// What a read asks for; ServerCommunication.ProcessOptions turns it into the query string.
    /// </summary>
    public class RepositoryQueryOptions
    {
        public int? Page { get; set; }
        public int? PageSize { get; set; }
        public Expression Condition { get; set; }
        public List<string> IncludedFields { get; set; } = new List<string>();
        public List<string> ExcludedFields { get; set; } = new List<string>();
        public OptionOrderBy OrderBy { get; set; }
        public Dictionary<string, RepositoryQueryOptions> Expands { get; set; }
    }
}
