/*
 * Read-only view of an account: its numeric id, e-mail address, name and token.
 */
namespace RPC.Contracts.Interfaces
{
    public interface IAccount
    {
        int Id { get; }

        string EMail { get; }

        string Name { get; }

        string Token { get; }
    }
}
