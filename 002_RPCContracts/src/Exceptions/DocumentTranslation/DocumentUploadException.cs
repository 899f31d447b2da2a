/*
 * Exception for document upload failures. Most constructors pass an optional data object, message
 * or inner exception directly to ExceptionWithData.
 */
using Library.Exceptions;
using System;
using System.Runtime.Serialization;

namespace RPC.Contracts.Exceptions.DocumentTranslation
{
  public class DocumentUploadException : ExceptionWithData
  {
    public DocumentUploadException(object data = null) : base(data) { }
    public DocumentUploadException(string message, object data = null) : base(message, data) { }
    /// <summary>
    /// Only the message goes to the base. The request and then the response are each handed to
    /// AddData in that order, so both objects travel with the exception.
    /// </summary>
    public DocumentUploadException(string message, object request, object response) : base(message)
    {
      AddData(request);
      AddData(response);
    }
    public DocumentUploadException(string message, Exception inner, object data = null) : base(message, inner, data) { }
    public DocumentUploadException(Exception inner, object data = null) : base(inner, data) { }
    protected DocumentUploadException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
