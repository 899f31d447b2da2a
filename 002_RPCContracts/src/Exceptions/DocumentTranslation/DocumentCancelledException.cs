/*
 * Serializable exception for a cancelled document request. Unlike its siblings, it takes no data
 * argument and always passes null as data to ExceptionWithData.
 */
using Library.Exceptions;
using System;
using System.Runtime.Serialization;

namespace RPC.Contracts.Exceptions.DocumentTranslation
{
  [Serializable]
  public class DocumentCancelledException : ExceptionWithData
  {
    public DocumentCancelledException(string message) : base(message, null) { }
    public DocumentCancelledException(string message, Exception innerException) : base(message, innerException, null) { }
    protected DocumentCancelledException(
      SerializationInfo info,
#pragma warning disable 618
      StreamingContext context
#pragma warning restore 618
      )
      : base(info, context)
    { }
  }
}
