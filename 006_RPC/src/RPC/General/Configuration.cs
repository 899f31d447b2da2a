/*
 * Holds the language list returned by the configuration request and exposes the same sequence it
 * was given.
 */
using System.Collections.Generic;
using RPC.Contracts;

namespace RPC.General
{
    public class Configuration : IConfiguration
    {
        private readonly IHttpRequestHandler httpRequestHandler;

        public Configuration(IHttpRequestHandler httpRequestHandler, IEnumerable<string> availableLanguages)
        {
            this.httpRequestHandler = httpRequestHandler;

            AvailableLanguages = availableLanguages;
        }

        public IEnumerable<string> AvailableLanguages { get; }
    }
}
