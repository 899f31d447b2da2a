namespace Domain.DocumentTranslation
{
    /// <summary>
    /// Id and key of an uploaded document, both as base64 text.
    /// </summary>
    public class DocumentKey
    {
        public string Id { get; set; }
        public string Key { get; set; }
    }
}
