/*
 * Signals a failed document status query and carries extra objects through the ExceptionWithData
 * base. Most constructors pass their message, inner exception and data straight to the matching
 * base constructor unchanged.
 */
namespace RPC.Contracts.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    using global::Library.Exceptions;

    [Serializable]
    public class DocumentStatusException : ExceptionWithData
    {
        public DocumentStatusException(object data = null)
            : base(data)
        {
        }

        public DocumentStatusException(string message, object data = null)
            : base(message, data)
        {
        }

        /// <summary>
        /// The base gets only the message, so that two objects can be attached. The response is
        /// added first and the document status second, each through its own AddData call.
        /// </summary>
        public DocumentStatusException(string message, object response, object documentStatus)
                    : base(message)
        {
            AddData(response);
            AddData(documentStatus);
        }

        public DocumentStatusException(string message, System.Exception inner, object data = null)
            : base(message, inner, data)
        {
        }

        public DocumentStatusException(System.Exception inner, object data = null)
            : base(inner, data)
        {
        }

        protected DocumentStatusException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
