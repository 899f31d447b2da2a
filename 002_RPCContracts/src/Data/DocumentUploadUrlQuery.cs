namespace RPC.Contracts.Data
{
  /// <summary>
  /// Upload a document translation request
  /// </summary>
  public class DocumentUploadUrlQuery : JsonRpcQuery
  {
    public DocumentUploadUrlQuery(string targetLanguage)
    {
      // The source language is never given by the caller; the service is always asked to detect
      // it.
      AddParameter("source_lang", "auto");
      AddParameter("target_lang", targetLanguage);
    }
  }
}
