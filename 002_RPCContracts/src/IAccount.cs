/*
 * Read-only account record holding a numeric id, e-mail, name and token.
 */
namespace RPC.Contracts
{
  public interface IAccount
  {
    int Id { get; }
    string EMail { get; }
    string Name { get; }
    string Token { get; }
  }
}
