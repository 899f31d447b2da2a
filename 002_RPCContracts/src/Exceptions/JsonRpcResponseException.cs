/*
 * Exception for unusable JSON RPC responses. Each constructor forwards an optional data object,
 * message or inner exception unchanged to ExceptionWithData.
 */
using Library.Exceptions;
using System;
using System.Runtime.Serialization;

namespace RPC.Contracts.Exceptions
{
  public class JsonRpcResponseException : ExceptionWithData
  {
    public JsonRpcResponseException(object data = null) : base(data) { }
    public JsonRpcResponseException(string message, object data = null) : base(message, data) { }
    public JsonRpcResponseException(string message, Exception inner, object data = null) : base(message, inner, data) { }
    public JsonRpcResponseException(Exception inner, object data = null) : base(inner, data) { }
    /// <summary>
    /// Rebuilds the exception from serialized state during runtime deserialization.
    /// </summary>
    protected JsonRpcResponseException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
