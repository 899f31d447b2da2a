/*
 * Signals a failed document download and carries extra objects through the ExceptionWithData base.
 * Most constructors pass their message, inner exception and data straight to the matching base
 * constructor.
 */
namespace RPC.Contracts.Exceptions
{
    using System.Runtime.Serialization;
    using global::Library.Exceptions;

    public class DocumentDownloadException : ExceptionWithData
    {
        public DocumentDownloadException(object data = null)
            : base(data)
        {
        }

        public DocumentDownloadException(string message, object data = null)
            : base(message, data)
        {
        }

        /// <summary>
        /// Only the message goes to the base here, so that both objects can be attached. The
        /// request and then the response are each passed to their own AddData call.
        /// </summary>
        public DocumentDownloadException(string message, object request, object response)
            : base(message)
        {
            this.AddData(request);
            this.AddData(response);
        }

        public DocumentDownloadException(string message, System.Exception inner, object data = null)
            : base(message, inner, data)
        {
        }

        public DocumentDownloadException(System.Exception inner, object data = null)
            : base(inner, data)
        {
        }

        protected DocumentDownloadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
