/*
 * Supplies an HttpContent body and implements IDisposable so that it can be released.
 */
namespace RPC.Contracts.Interfaces
{
    using System;
    using System.Net.Http;

    public interface IHttpContentProvider : IDisposable
    {
        HttpContent HttpContent { get; }
    }
}
