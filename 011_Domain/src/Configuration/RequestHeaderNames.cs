namespace Domain.Configuration
{
    /// <summary>
    /// Names of the headers sent with every request to the backend.
    /// </summary>
    public static class RequestHeaderNames
    {
        public const string UserAgent = "User-Agent";
        public const string UserIdentity = "X-User-Identity";
    }
}
