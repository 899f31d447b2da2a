/*
 * Supplies the session cookie settings and builds a session cookie from a value.
 */
using System;

namespace Library.Http
{
    public interface ICookieFactory
    {
        string Domain { get; }
        string SessionCookieName { get; }
        Uri UriForFetch { get; }
        ICookie CreateSessionCookie(string value);
    }
}
