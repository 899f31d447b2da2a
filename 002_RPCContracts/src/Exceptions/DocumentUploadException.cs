/*
 * Signals a failed document upload and carries extra objects through the ExceptionWithData base.
 * Most constructors pass their message, inner exception and data straight to the matching base
 * constructor.
 */
namespace RPC.Contracts.Exceptions
{
    using System.Runtime.Serialization;
    using global::Library.Exceptions;

    public class DocumentUploadException : ExceptionWithData
    {
        public DocumentUploadException(object data = null)
            : base(data)
        {
        }

        public DocumentUploadException(string message, object data = null)
            : base(message, data)
        {
        }

        /// <summary>
        /// The base receives only the message. The request and then the response are attached one
        /// at a time through AddData, so both travel with the exception.
        /// </summary>
        public DocumentUploadException(string message, object request, object response)
            : base(message)
        {
            this.AddData(request);
            this.AddData(response);
        }

        public DocumentUploadException(string message, System.Exception inner, object data = null)
            : base(message, inner, data)
        {
        }

        public DocumentUploadException(System.Exception inner, object data = null)
            : base(inner, data)
        {
        }

        protected DocumentUploadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
