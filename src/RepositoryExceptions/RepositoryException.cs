using System;

namespace EvvaLin.Repositories
{
    /// <summary>
    /// Signals a repository call that failed: a refused request, a failing status or an unreadable
    /// reply.
    /// </summary>
    public class RepositoryException : Exception
    {
        public RepositoryException(string message) : base(message)
        {
        }

        public RepositoryException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
