/*
 * Exception for document download failures. Most constructors pass an optional data object,
 * message or inner exception directly to ExceptionWithData.
 */
using Library.Exceptions;
using System;
using System.Runtime.Serialization;

namespace RPC.Contracts.Exceptions.DocumentTranslation
{
  public class DocumentDownloadException : ExceptionWithData
  {
    public DocumentDownloadException(object data = null) : base(data) { }
    public DocumentDownloadException(string message, object data = null) : base(message, data) { }
    /// <summary>
    /// Only the message goes to the base. The request and then the response are each handed to
    /// AddData in that order, so both objects travel with the exception.
    /// </summary>
    public DocumentDownloadException(string message, object request, object response) : base(message) {
      AddData(request);
      AddData(response);
    }
    public DocumentDownloadException(string message, Exception inner, object data = null) : base(message, inner, data) { }
    public DocumentDownloadException(Exception inner, object data = null) : base(inner, data) { }
    protected DocumentDownloadException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
