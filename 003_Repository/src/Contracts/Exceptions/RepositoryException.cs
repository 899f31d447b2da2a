using System;
using System.Runtime.Serialization;

namespace Repository.Contracts.Exceptions
{
    /// <summary>
    /// Thrown when the settings database cannot be read, written or set up.
    /// </summary>
    public class RepositoryException : Exception
    {
        public RepositoryException()
        {
        }

        public RepositoryException(string message) : base(message)
        {
        }

        public RepositoryException(string message, Exception inner) : base(message, inner)
        {
        }

        protected RepositoryException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
