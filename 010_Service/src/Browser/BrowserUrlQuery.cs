using Library.Url;

namespace Service.Browser
{
    /// <summary>
    /// Specification of a URL query for the target browser window.
    /// </summary>
    public class BrowserUrlQuery : UrlQuery
    {
    }
}
