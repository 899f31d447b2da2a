/*
 * Builds immutable URLs from a root address plus path segments and query parameters. Each change
 * returns a new instance that keeps the authentication and queries. The full string is computed
 * once in the constructor: it merges every query's pairs, in order, into one query string on the
 * base address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Web;

namespace Library.Url
{
    [ImmutableObject(true)]
    [DebuggerDisplay("{FullPathWithQuery}")]
    public sealed class Url : IUrl
    {
        private readonly Uri baseUri;
        private readonly IReadOnlyCollection<UrlQuery> queries;

        public Url(string root) : this(root, Authentication.None)
        {}

        public Url(string root, Authentication authentication)
            : this(root, authentication, Enumerable.Empty<UrlQuery>())
        {}

        private Url(string root, Authentication authentication, IEnumerable<UrlQuery> urlQueries)
        {
            baseUri = new Uri(root);

            Authentication = authentication;
            // Queries are copied into an array, so later changes to the source sequence don't
            // affect this URL.
            queries = new ReadOnlyCollection<UrlQuery>(urlQueries.ToArray());
            FullPathWithQuery = CreateFullPath();
        }

        public string FullPathWithQuery { get; }

        public Authentication Authentication { get; }

        public Url AppendQuery(UrlQuery urlQuery)
        {
            return new Url(baseUri.AbsoluteUri, Authentication, queries.Concat(new[] { urlQuery }));
        }

        private string CreateFullPath()
        {
            var queryBuilder = HttpUtility.ParseQueryString(string.Empty);

            foreach (var urlQuery in queries)
            {
                foreach (var pair in urlQuery.Queries)
                {
                    // A later pair with the same key overwrites an earlier one, so a=1 then a=2
                    // gives a=2. ToString URL-encodes the values.
                    queryBuilder[pair.Key] = pair.Value;
                }
            }

            // Setting Query replaces any query that was part of the root string.
            var urlBuilder = new UriBuilder(baseUri) { Query = queryBuilder.ToString() };
            return urlBuilder.Uri.AbsoluteUri;
        }

        public Url AppendSubPath(string path)
        {
            var subpaths = new List<string>(baseUri.Segments);

            if (subpaths.LastOrDefault()?.EndsWith("/") ?? false)
            {
                path = path.TrimStart('/');
            }

            subpaths.Add(path);

            var urlBuilder = new UriBuilder(baseUri) { Path = string.Concat(subpaths) };
            var newBaseUrl = urlBuilder.Uri.AbsoluteUri;

            return new Url(newBaseUrl, Authentication, queries);
        }
    }
}
