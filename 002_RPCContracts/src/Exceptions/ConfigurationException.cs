/*
 * Exception for configuration failures. Each constructor forwards its optional data object,
 * message or inner exception straight to ExceptionWithData without extra handling.
 */
using Library.Exceptions;
using System;
using System.Runtime.Serialization;

namespace RPC.Contracts.Exceptions
{
  public class ConfigurationException : ExceptionWithData
  {
    public ConfigurationException(object data = null) : base(data) { }
    public ConfigurationException(string message, object data = null) : base(message, data) { }
    public ConfigurationException(string message, Exception inner, object data = null) : base(message, inner, data) { }
    public ConfigurationException(Exception inner, object data = null) : base(inner, data) { }
    /// <summary>
    /// Rebuilds the exception from serialized state during runtime deserialization.
    /// </summary>
    protected ConfigurationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
