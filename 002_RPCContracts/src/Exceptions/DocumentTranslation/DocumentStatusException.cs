/*
 * Serializable exception for failures while reading a document's translation status. Its
 * constructors forward an optional data object, message or inner exception to ExceptionWithData.
 */
using Library.Exceptions;
using System;
using System.Runtime.Serialization;

namespace RPC.Contracts.Exceptions.DocumentTranslation
{
  [Serializable]
  public class DocumentStatusException : ExceptionWithData
  {
    public DocumentStatusException(object data = null) : base(data) { }
    public DocumentStatusException(string message, object data = null) : base(message, data) { }
    /// <summary>
    /// Only the message goes to the base. The response and then the parsed document status are each
    /// passed to AddData, keeping both for diagnosis.
    /// </summary>
    public DocumentStatusException(string message, object response, object documentStatus)
      : base(message)
    {
      AddData(response);
      AddData(documentStatus);
    }
    public DocumentStatusException(string message, Exception inner, object data = null) : base(message, inner, data) { }
    public DocumentStatusException(Exception inner, object data = null) : base(inner, data) { }
    protected DocumentStatusException(
      SerializationInfo info,
#pragma warning disable 618
      StreamingContext context
#pragma warning restore 618
    ) : base(info, context) { }
  }
}
