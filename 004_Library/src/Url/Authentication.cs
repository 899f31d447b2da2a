/*
 * Holds an authorization scheme and parameter. IsValid needs both to be non-empty, so the shared
 * None instance is never valid.
 */
namespace Library.Url
{
    public class Authentication
    {
        public static readonly Authentication None = new Authentication(string.Empty, string.Empty);

        public Authentication(string scheme, string parameter)
        {
            Scheme = scheme;
            Parameter = parameter;
        }

        public bool IsValid => !string.IsNullOrEmpty(Scheme) && !string.IsNullOrEmpty(Parameter);

        public string Scheme { get; }
        public string Parameter { get; }
    }
}
