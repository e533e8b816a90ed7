/*
 * Specialised repository exception whose two constructors pass the message, and optionally an
 * inner exception, straight to the base class.
 */
using System;

namespace EvvaLin.Repositories.REST.RepositoryExceptions
{
    public class RepositoryNotAuthenticatedException : RepositoryException
    {
        public RepositoryNotAuthenticatedException(string message) : base(message)
        {
        }

        public RepositoryNotAuthenticatedException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
