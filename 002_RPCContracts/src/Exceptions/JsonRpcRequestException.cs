/*
 * Exception for failed JSON RPC requests. Most constructors pass an optional data object, message
 * or inner exception directly to ExceptionWithData.
 */
using Library.Exceptions;
using System;
using System.Runtime.Serialization;

namespace RPC.Contracts.Exceptions
{
  public class JsonRpcRequestException : ExceptionWithData
  {
    public JsonRpcRequestException(object data = null) : base(data) { }
    public JsonRpcRequestException(string message, object data = null) : base(message, data) { }
    /// <summary>
    /// Only the message goes to the base. The request and then the response are each given to
    /// AddData, so both stay attached for later inspection.
    /// </summary>
    public JsonRpcRequestException(string message, object request, object response) : base(message) {
      AddData(request);
      AddData(response);
    }
    public JsonRpcRequestException(string message, Exception inner, object data = null) : base(message, inner, data) { }
    public JsonRpcRequestException(Exception inner, object data = null) : base(inner, data) { }
    protected JsonRpcRequestException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
