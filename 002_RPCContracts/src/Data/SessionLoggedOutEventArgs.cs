/*
 * Empty event argument type carried by the session logged-out event.
 */
using System;

namespace RPC.Contracts.Data
{
  public class SessionLoggedOutEventArgs : EventArgs
  {
  }
}
