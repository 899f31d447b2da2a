/*
 * Exception for failures while fetching account data. Each constructor forwards an optional data
 * object, message or inner exception unchanged to ExceptionWithData.
 */
using Library.Exceptions;
using System;
using System.Runtime.Serialization;

namespace RPC.Contracts.Exceptions
{
  public class GetAccountDataException : ExceptionWithData
  {
    public GetAccountDataException(object data = null) : base(data) { }
    public GetAccountDataException(string message, object data = null) : base(message, data) { }
    public GetAccountDataException(string message, Exception inner, object data = null) : base(message, inner, data) { }
    public GetAccountDataException(Exception inner, object data = null) : base(inner, data) { }
    /// <summary>
    /// Rebuilds the exception from serialized state during runtime deserialization.
    /// </summary>
    protected GetAccountDataException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
