/*
 * Fetches client configuration with a JSON-RPC GetConfiguration call against the root URL and
 * wraps the returned language list in a Configuration. Every failure is rethrown as a
 * ConfigurationException that carries the original exception and the request. Failures include the
 * transport, deserialization, or an error reported inside the response.
 */
using System;
using System.Threading.Tasks;
using Library.Url;
using RPC.Common.Json;
using RPC.Contracts;
using RPC.Contracts.Data;
using RPC.Contracts.Exceptions;
using RPC.General.Json;

namespace RPC.General
{
    public class ConfigurationProvider : IConfigurationProvider
    {
        private readonly IHttpRequestHandler jsonRpcRequestHandler;
        private readonly IUrl url;

        public ConfigurationProvider(IUrl rootUrl, IHttpRequestHandler httpRequestHandler)
        {
            url                  = rootUrl;
            jsonRpcRequestHandler = httpRequestHandler;
        }

        public async Task<IConfiguration> GetConfigurationAsync()
        {
            var requestUrl = url.AppendQuery(new JsonRpcQuery());
            // The request is built before the try block so the catch handler can attach it to the
            // exception.
            var languageRequest = new Request(requestUrl, "GetConfiguration");

            try
            {
                var responseText = await jsonRpcRequestHandler.SendJsonRequestAsync(languageRequest);
                var responsePayload = Response<ConfigurationResponse>.Deserialize(responseText);

                // An error object in the response becomes an exception here, before Result is
                // read, and the catch below wraps it.
                responsePayload.ThrowIfErrorReceived();

                var configurationResponse = responsePayload.Result;

                return new Configuration(jsonRpcRequestHandler, configurationResponse.AvailableLanguages);
            }
            catch (Exception exception)
            {
                // Catching Exception means callers only see ConfigurationException from this
                // method.
                throw new ConfigurationException(exception, languageRequest);
            }
        }
    }
}
