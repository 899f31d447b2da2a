/*
 * A JSON request made of a target URL and its JSON body as text.
 */
namespace RPC.Contracts.Interfaces
{
    using global::Library.Url;

    public interface IJsonRequest
    {
        IUrl Url { get; }

        string JsonContent { get; }
    }
}
