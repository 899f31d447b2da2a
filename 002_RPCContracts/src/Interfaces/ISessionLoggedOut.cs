/*
 * Exposes a LoggedOut event that carries SessionLoggedOutEventArgs to its subscribers.
 */
namespace RPC.Contracts.Interfaces
{
    using System;
    using Data;

    public interface ISessionLoggedOut
    {
        event EventHandler<SessionLoggedOutEventArgs> LoggedOut;
    }
}
