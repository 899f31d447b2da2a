/*
 * Exception for problems with HTTP content. Each constructor forwards an optional data object,
 * message or inner exception unchanged to ExceptionWithData.
 */
using Library.Exceptions;
using System;
using System.Runtime.Serialization;

namespace RPC.Contracts.Exceptions
{
  public class HttpContentException : ExceptionWithData
  {
    public HttpContentException(object data = null) : base(data) { }
    public HttpContentException(string message, object data = null) : base(message, data) { }
    public HttpContentException(string message, Exception inner, object data = null) : base(message, inner, data) { }
    public HttpContentException(Exception inner, object data = null) : base(inner, data) { }
    /// <summary>
    /// Rebuilds the exception from serialized state during runtime deserialization.
    /// </summary>
    protected HttpContentException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
