/*
 * Lets callers read, add and remove string key-value metadata entries.
 */
using System.Collections.Generic;

namespace RPC.Document
{
    public interface IMetadataProvider
    {
        IReadOnlyDictionary<string, string> GetMetadata();
        void AddMetadata(string key, string value);
        bool RemoveMetadata(string key);
    }
}
