/*
 * Exception for quota retrieval failures. Each constructor forwards an optional data object,
 * message or inner exception unchanged to ExceptionWithData.
 */
using Library.Exceptions;
using System;
using System.Runtime.Serialization;

namespace RPC.Contracts.Exceptions
{
  public class QuotaException : ExceptionWithData
  {
    public QuotaException(object data = null) : base(data) { }
    public QuotaException(string message, object data = null) : base(message, data) { }
    public QuotaException(string message, Exception inner, object data = null) : base(message, inner, data) { }
    public QuotaException(Exception inner, object data = null) : base(inner, data) { }
    /// <summary>
    /// Rebuilds the exception from serialized state during deserialization.
    /// </summary>
    protected QuotaException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
