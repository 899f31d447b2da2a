/*
 * Defines an exception for documents judged invalid, offering the standard constructor set along
 * with serialization support.
 */
using System;
using System.Runtime.Serialization;

namespace Presentation.Contracts.Exceptions
{
    /// <summary>
    /// Works with the protected SerializationInfo constructor below so that instances can be
    /// deserialized.
    /// </summary>
    [Serializable]
    public class InvalidDocumentException : Exception
    {
        public InvalidDocumentException()
        { }

        public InvalidDocumentException(string message)
            : base(message)
        { }

        public InvalidDocumentException(string message, Exception inner)
            : base(message, inner)
        { }

        protected InvalidDocumentException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
