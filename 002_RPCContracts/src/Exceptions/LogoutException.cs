/*
 * Exception for logout failures. Each constructor forwards an optional data object, message or
 * inner exception unchanged to ExceptionWithData.
 */
using Library.Exceptions;
using System;
using System.Runtime.Serialization;

namespace RPC.Contracts.Exceptions
{
  public class LogoutException : ExceptionWithData
  {
    public LogoutException(object data = null) : base(data) { }
    public LogoutException(string message, object data = null) : base(message, data) { }
    public LogoutException(string message, Exception inner, object data = null) : base(message, inner, data) { }
    public LogoutException(Exception inner, object data = null) : base(inner, data) { }
    /// <summary>
    /// Rebuilds the exception from serialized state during runtime deserialization.
    /// </summary>
    protected LogoutException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
