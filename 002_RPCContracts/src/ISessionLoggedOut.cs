using RPC.Contracts.Data;
using System;

namespace RPC.Contracts
{
  /// <summary>
  /// Defines event raised when the session was terminated.
  /// </summary>
  public interface ISessionLoggedOut
  {
    /// <summary>
    /// Raised when the session was terminated.
    /// </summary>
    event EventHandler<SessionLoggedOutEventArgs> LoggedOut;
  }
}
