/*
 * Holds gRPC call metadata as string pairs in the dictionary passed in, without copying it, so
 * additions and removals here and in the caller's dictionary affect each other.
 */
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace RPC.Document
{
    [ImmutableObject(false)]
    public class MetadataProvider : IMetadataProvider
    {
        private readonly Dictionary<string, string> metadata;

        public MetadataProvider(Dictionary<string, string> metadata)
        {
            this.metadata = metadata ?? throw new ArgumentNullException(nameof(metadata));
        }

        /// <summary>
        /// Adding an existing key replaces its value instead of throwing.
        /// </summary>
        public void AddMetadata(string key, string value)
        {
            metadata[key] = value;
        }

        public bool RemoveMetadata(string key)
        {
            return metadata.Remove(key);
        }

        /// <summary>
        /// Returns the live dictionary, so later changes show through it.
        /// </summary>
        public IReadOnlyDictionary<string, string> GetMetadata() => metadata;
    }
}
