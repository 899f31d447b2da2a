using System;

namespace Service.Contracts.Exceptions
{
    /// <summary>
    /// Signing out on the server failed; the inner exception tells why.
    /// </summary>
    public class LogoutException : Exception
    {
        public LogoutException(Exception inner) : base(inner?.Message, inner)
        {
        }
    }
}
