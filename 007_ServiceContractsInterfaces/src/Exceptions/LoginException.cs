using System;

namespace Service.Contracts.Exceptions
{
    /// <summary>
    /// Signing in failed; the inner exception tells why.
    /// </summary>
    public class LoginException : Exception
    {
        public LoginException(Exception inner) : base(inner?.Message, inner)
        {
        }
    }
}
