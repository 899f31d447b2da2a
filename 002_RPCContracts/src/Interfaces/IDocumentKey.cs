/*
 * Id and key pair that an upload returns and that a status query takes back.
 */
namespace RPC.Contracts.Interfaces
{
    public interface IDocumentKey
    {
        string Id { get; }

        string Key { get; }
    }
}
