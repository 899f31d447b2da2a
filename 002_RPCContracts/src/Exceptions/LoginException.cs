/*
 * Exception for login failures. Each constructor forwards an optional data object, message or
 * inner exception unchanged to ExceptionWithData.
 */
using Library.Exceptions;
using System;
using System.Runtime.Serialization;

namespace RPC.Contracts.Exceptions
{
  public class LoginException : ExceptionWithData
  {
    public LoginException(object data = null) : base(data) { }
    public LoginException(string message, object data = null) : base(message, data) { }
    public LoginException(string message, Exception inner, object data = null) : base(message, inner, data) { }
    public LoginException(Exception inner, object data = null) : base(inner, data) { }
    /// <summary>
    /// Rebuilds the exception from serialized state during deserialization.
    /// </summary>
    protected LoginException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
