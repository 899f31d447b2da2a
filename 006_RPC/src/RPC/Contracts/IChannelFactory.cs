/*
 * Creates a gRPC channel for a given URL, returned as the Grpc.Core base type.
 */
using Grpc.Core;
using Library.Url;

namespace RPC.Contracts
{
    public interface IChannelFactory
    {
        ChannelBase CreateChannel(IUrl url);
    }
}
