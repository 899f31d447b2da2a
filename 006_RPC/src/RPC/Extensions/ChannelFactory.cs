/*
 * Builds a gRPC channel from a URL. It uses TLS credentials when the scheme ends in "s", as https
 * does, and insecure credentials otherwise.
 */
using System;
using Grpc.Core;
using Library.Url;
using RPC.Contracts;

namespace RPC.Extensions
{
    public sealed class ChannelFactory : IChannelFactory
    {
        public ChannelBase CreateChannel(IUrl url)
        {
            var parsedUrl = new Uri(url.FullPathWithQuery);
            var isSecured = parsedUrl.Scheme.EndsWith("s", StringComparison.OrdinalIgnoreCase);

            var credentials = isSecured
                ? new SslCredentials()
                : ChannelCredentials.Insecure;

            // Uri reports -1 when no port is given and none is known for the scheme. In that case
            // the channel is created from the host alone.
            return parsedUrl.Port > 0
                ? new Channel(parsedUrl.DnsSafeHost, parsedUrl.Port, credentials)
                : new Channel(parsedUrl.DnsSafeHost, credentials);
        }
    }
}
