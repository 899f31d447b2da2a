/*
 * Copies an ICookie's domain, name, path and value into a System.Net cookie, always marking it
 * HttpOnly whatever the source says.
 */
using System.Net;
using Library.Http;

namespace RPC.Extensions
{
    public static class CookieExt
    {
        public static Cookie ToNetCookie(this ICookie cookie) => new Cookie
        {
            HttpOnly = true,
            Domain = cookie.Domain,
            Name = cookie.Name,
            Path = cookie.Path,
            Value = cookie.Value,
        };
    }
}
