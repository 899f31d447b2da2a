/*
 * Sends HTTP requests for the RPC layer through one HttpClient whose handler keeps cookies,
 * including the session cookie, in a shared container. Each of the three send operations notes
 * whether the session cookie exists before the request, attaches the URL's authentication to that
 * request alone, and wraps any failure in an operation-specific exception. In a finally block it
 * then raises LoggedOut when the cookie has disappeared during the call. Default headers carry the
 * user agent and user id on every request.
 */
using DeepL.Contracts.Interfaces;
using Domain.Configuration;
using Library;
using Library.Extensions;
using Library.Http;
using Library.Url;
using Newtonsoft.Json;
using RPC.Contracts;
using RPC.Contracts.Data;
using RPC.Contracts.Exceptions;
using RPC.Extensions;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace RPC.Common
{
    public class HttpRequestHandler : IHttpRequestHandler, ISessionLoggedOut
    {
        private readonly ICookieFactory cookieFactory;
        private readonly HttpClientHandler httpClientHandler;
        private readonly HttpClient httpClient;

        public HttpRequestHandler(ICookieFactory cookieFactory, IAppInfo appInfo, string sessionCookie = null)
        {
            this.cookieFactory = cookieFactory ?? throw new ArgumentNullException(nameof(cookieFactory));

            appInfo = appInfo ?? throw new ArgumentNullException(nameof(appInfo));

            var cookieContainer = new CookieContainer();
            // Cookies set by responses land in this container, which is how a request can change
            // the session cookie between the before and after checks. The certificate callback
            // defers to the process-wide ServicePointManager callback when one is set, and
            // otherwise accepts only certificates with no SSL policy errors.
            httpClientHandler = new HttpClientHandler
            {
                UseCookies = true,
                UseDefaultCredentials = true,
                CookieContainer = cookieContainer,
                ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) => ServicePointManager.ServerCertificateValidationCallback?.Invoke(request, certificate, chain, errors) ?? errors == System.Net.Security.SslPolicyErrors.None,
            };
            httpClient = new HttpClient(httpClientHandler);
            var appSpecificUserAgentString = CreateAppSpecificUserAgentString(appInfo);
            httpClient.DefaultRequestHeaders.Add(RequestHeaderNames.UserAgent, appSpecificUserAgentString);
            httpClient.DefaultRequestHeaders.Add(RequestHeaderNames.UserIdentity, appInfo.UserId.ToString());

            // A null or empty value adds nothing, so the handler then starts without a session.
            SetSessionCookie(sessionCookie);
        }

        public event EventHandler<SessionLoggedOutEventArgs> LoggedOut;

        private HttpRequestMessage AddAuthentification(HttpRequestMessage message, Authentication authentication)
        {
            // The header is set on this request only, so requests running at the same time never
            // share credentials; an invalid authentication sends none.
            if (authentication.IsValid)
            {
                message.Headers.Authorization = new AuthenticationHeaderValue(authentication.Scheme, authentication.Parameter);
            }
            return message;
        }

        /// <summary>
        /// Only a change from present to absent counts as a logout; a request that starts without
        /// the cookie never raises the event.
        /// </summary>
        private void CheckLoggedOut(bool wasSessionCookieSet)
        {
            if (wasSessionCookieSet && !IsSessionCookieSet())
            {
                RaiseLoggedOut();
            }
        }

        private string CreateAppSpecificUserAgentString(IAppInfo appInfo)
        {
            // Example: name "App", version "1.2" and OS "Windows 10" give "App/1.2 (Windows 10)".
            return $"{appInfo.AppName}/{appInfo.Version} ({appInfo.OSVersion})";
        }

        public async Task DownloadFileAsync(IDocumentDownloadRequest request)
        {
            // Captured before sending so CheckLoggedOut can compare it with the cookie state after
            // the response.
            var wasSessionCookieSet = IsSessionCookieSet();

            try
            {
                using (var response = await httpClient.SendAsync(AddAuthentification(new HttpRequestMessage(HttpMethod.Get, request.Url.FullPathWithQuery), request.Url.Authentication)))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        // Non-success responses throw here with the server's message; the
                        // exception filter below lets this exception pass through unwrapped.
                        throw new DocumentDownloadException(response.GetErrorMessage(), request, response);
                    }

                    // The file is created only after a success status; CreateNew throws if the
                    // target already exists, and that IOException is wrapped into
                    // DocumentDownloadException like any other failure.
                    using (var filestream = new System.IO.FileStream(request.FileName, System.IO.FileMode.CreateNew))
                    {
                        await response.Content.CopyToAsync(filestream);
                    }
                }
            }
            catch (Exception ex) when (!(ex is DocumentDownloadException))
            {
                // Network, cancellation and IO failures are wrapped together with the request, so
                // callers catch a single exception type.
                throw new DocumentDownloadException(ex, request);
            }
            finally
            {
                CheckLoggedOut(wasSessionCookieSet);
            }
        }

        /// <summary>
        /// Cookies are looked up for the factory's fetch URI, so only cookies that apply to that
        /// address are visible.
        /// </summary>
        public Cookie GetCookie(string name) => httpClientHandler.CookieContainer.GetCookies(cookieFactory.UriForFetch)[name];

        public Cookie GetSessionCookie() => httpClientHandler.CookieContainer.GetCookies(cookieFactory.UriForFetch)[cookieFactory.SessionCookieName];

        private bool IsSessionCookieSet()
        {
            return GetSessionCookie() != null;
        }

        private void RaiseLoggedOut()
        {
            LoggedOut?.Invoke(this, new SessionLoggedOutEventArgs());
        }

        /// <summary>
        /// CookieContainer offers no removal, so the cookie is marked expired instead.
        /// </summary>
        public void RemoveCookie(string name)
        {
            var cookie = httpClientHandler.CookieContainer.GetCookies(cookieFactory.UriForFetch)[name];
            if (cookie != null)
            {
                cookie.Expired = true;
            }
        }

        /// <summary>
        /// Same approach as RemoveCookie, applied to the factory's session cookie name.
        /// </summary>
        public void RemoveSessionCookie()
        {
            var sessionCookie = httpClientHandler.CookieContainer.GetCookies(cookieFactory.UriForFetch)[cookieFactory.SessionCookieName];
            if (sessionCookie != null)
            {
                sessionCookie.Expired = true;
            }
        }

        public async Task<string> SendJsonRequestAsync(IJsonRequest request, CancellationToken? cancellation = null)
        {
            var wasSessionCookieSet = IsSessionCookieSet();
            // A missing token becomes CancellationToken.None, so the request can then end only by
            // completing, failing or hitting the HttpClient timeout.
            var cancel = cancellation ?? CancellationToken.None;
            try
            {
                // With no content type given, StringContent sends the JSON as UTF-8 text labelled
                // text/plain.
                using (HttpContent stringContent = new StringContent(request.JsonContent))
                {
                    using (var response = await httpClient.SendAsync(AddAuthentification(new HttpRequestMessage(HttpMethod.Post, request.Url.FullPathWithQuery) { Content = stringContent }, request.Url.Authentication), cancel))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            throw new JsonRpcRequestException(response.GetErrorMessage(), request, response);
                        }
                        return await response.Content.ReadAsStringAsync();
                    }
                }
            }
            catch (Exception ex) when (!(ex is JsonRpcRequestException))
            {
                // Cancellation also lands here, so a cancelled call surfaces as
                // JsonRpcRequestException rather than OperationCanceledException.
                throw new JsonRpcRequestException(ex, request);
            }
            finally
            {
                CheckLoggedOut(wasSessionCookieSet);
            }
        }

        public void SetSessionCookie(string value)
        {
            // The cookie is built even for an empty value, but only a non-empty value is stored;
            // an empty one leaves any existing session cookie in place.
            var cookie = cookieFactory.CreateSessionCookie(value).ToNetCookie();
            if (!string.IsNullOrEmpty(value))
            {
                httpClientHandler.CookieContainer.Add(cookie);
            }
        }

        public async Task<string> UploadDocumentAsync(IDocumentUploadRequest documentUploadRequest)
        {
            var wasSessionCookieSet = IsSessionCookieSet();
            try
            {
                // The provider owns the file stream behind the multipart body, so it stays
                // undisposed until the response has been read.
                using (var content = documentUploadRequest.GetHttpContentProvider())
                {
                    var url = documentUploadRequest.Url;

                    using (var documentContent = content.HttpContent)
                    {
                        using (var response = await httpClient.SendAsync(AddAuthentification(new HttpRequestMessage(HttpMethod.Post, url.FullPathWithQuery) { Content = documentContent }, url.Authentication)))
                        {
                            if (!response.IsSuccessStatusCode)
                            {
                                throw new DocumentUploadException(response.GetErrorMessage(), documentUploadRequest, response);
                            }
                            // The response body is returned as raw text for the caller to parse.
                            return await response.Content.ReadAsStringAsync();
                        }
                    }
                }
            }
            catch (Exception ex) when (!(ex is DocumentUploadException))
            {
                throw new DocumentUploadException(ex, documentUploadRequest);
            }
            finally
            {
                // As in the other operations, this runs after both success and failure.
                CheckLoggedOut(wasSessionCookieSet);
            }
        }
    }
}
