namespace Service.Browser
{
    public interface IJsonTextEscaper
    {
        /// <summary>
        /// Escapes the text for use inside a JSON string literal.
        /// </summary>
        string Escape(string text);
    }
}
