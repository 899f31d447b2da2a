/*
 * Base for sets of query parameters. Subclasses add name–value pairs, and Url reads them through
 * Queries when it builds its query string.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Library.Extensions;

namespace Library.Url
{
    [ImmutableObject(false)]
    public abstract class UrlQuery
    {
        private readonly Dictionary<string, string> queryParameters;

        protected UrlQuery()
        {
            queryParameters = new Dictionary<string, string>();
        }

        protected UrlQuery AddParameter(string name, string value)
        {
            // Dictionary.Add throws on a duplicate name, so each name appears only once per query
            // object.
            queryParameters.Add(name, value);
            return this;
        }

        public IEnumerable<KeyValuePair<string, string>> Queries => EnumerableExtensions.ToEnumerable(queryParameters);
    }
}
