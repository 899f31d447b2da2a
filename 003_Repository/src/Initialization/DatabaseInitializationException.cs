/*
 * Signals that validation found a required default row missing. DatabaseInitializer throws it from
 * its checks, and Initialize catches it, deletes the file and wraps it in a RepositoryException.
 * It has the usual constructor set, including the serialization one.
 */
using System;
using System.Runtime.Serialization;

namespace Repository.Initialization
{
    public class DatabaseInitializationException : Exception
    {
        public DatabaseInitializationException()
        {
        }

        public DatabaseInitializationException(string message) : base(message)
        {
        }

        public DatabaseInitializationException(string message, Exception inner) : base(message, inner)
        {
        }

        protected DatabaseInitializationException(SerializationInfo info, StreamingContext context) : base(info,
            context)
        {
        }
    }
}
