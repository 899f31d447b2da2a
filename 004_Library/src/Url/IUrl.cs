/*
 * Describes a URL by its authentication and its path with query, and returns a new Url with a
 * query appended.
 */
namespace Library.Url
{
    public interface IUrl
    {
        Authentication Authentication { get; }
        string FullPathWithQuery { get; }
        Url AppendQuery(UrlQuery urlQuery);
    }
}
