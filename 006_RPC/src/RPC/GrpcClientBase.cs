/*
 * Base for gRPC clients. The constructor rejects a null time source or metadata provider and opens
 * a channel for the URL through the factory. Subclasses use Channel, fresh Metadata and a per-call
 * deadline, and Dispose shuts the channel down.
 */
using System;
using Grpc.Core;
using Library;
using RPC;
using RPC.Contracts;
using RPC.Document;
using Library.Url;

namespace RPC
{
    public abstract class GrpcClientBase : IDisposable
    {
        protected ChannelBase Channel { get; }

        private readonly IMetadataProvider metadata;

        /// <summary>
        /// Gets or sets the timeout for single call
        /// </summary>
        public TimeSpan Timeout { get; set; } = TimeSpan.FromMinutes(3);

        protected ITimeSource TimeSource { get; }
        /// <summary>
        /// Each read queries the provider again and copies its pairs into a new Metadata.
        /// </summary>
        protected Metadata Metadata => CreateMetadata(metadata);

        protected GrpcClientBase(ITimeSource timeSource, IMetadataProvider metadata, IChannelFactory channelFactory,
            IUrl url)
        {
            TimeSource = timeSource ?? throw new ArgumentNullException(nameof(timeSource));
            this.metadata = metadata ?? throw new ArgumentNullException(nameof(metadata));
            Channel = channelFactory.CreateChannel(url);
        }

        /// <summary>
        /// Example: Now at 10:00 with the default Timeout of 3 minutes gives 10:03.
        /// </summary>
        protected DateTime GetDeadline() => TimeSource.Now + Timeout;

        private Metadata CreateMetadata(IMetadataProvider metadata)
        {
            var clientMetadata = new Metadata();
            foreach (var pair in metadata.GetMetadata())
                clientMetadata.Add(new Metadata.Entry(pair.Key, pair.Value));
            return clientMetadata;
        }

        public virtual void Dispose()
        {
            Channel.ShutdownAsync().GetAwaiter().GetResult();
        }
    }
}
