/*
 * Logging contract for error, fatal and info messages that is also disposable; Error takes the
 * message first, Fatal the exception.
 */
using System;

namespace Service.Contracts.Interfaces
{
    public interface ILogger : IDisposable
    {
        void Error(string message, Exception exception = null);
        void Fatal(Exception exception, string message = null);
        void Info(string message);
    }
}
