/*
 * Exception type for failed migrations, derived from RepositoryException so that code catching
 * repository errors also catches it; MigrationBase wraps each failing SQL command in it, and
 * Migrator wraps a failed upgrade in it.
 */
using System;
using System.Runtime.Serialization;
using Repository.Contracts.Exceptions;

namespace Repository.Migrations
{
    /// <summary>
    /// Thrown when a migration could not be successfully completed.
    /// </summary>
    public class MigrationException : RepositoryException
    {
        public MigrationException()
        {
        }

        public MigrationException(string message)
            : base(message)
        {
        }

        public MigrationException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected MigrationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
