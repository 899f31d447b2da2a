using Domain.DocumentTranslation;
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace RPC.Contracts
{
  /// <summary>
  /// Provide document translation services
  /// </summary>
  public interface IDocumentTranslate : IDisposable
  {
    /// <summary>
    /// Upload a document for translation
    /// </summary>
    /// <param name="documentType">The type of document to upload (/see DocumentType</param>
    /// <param name="language">The language to translate the document into</param>
    /// <param name="source">A stream containing a document to be translated</param>
    /// <param name="cancel">Optional cancellation token</param>
    /// <returns>A DocumentKey instance allowing to access the translation service for given source document</returns>
    Task<DocumentKey> UploadAsync(DocumentType documentType, CultureInfo language, Stream source, CancellationToken cancel = default);

    /// <summary>
    /// Get the translation status of a specific single document 
    /// </summary>
    /// <param name="documentKey">Provides access to the document translation status</param>
    /// <param name="cancel">Optional cancellation token</param>
    /// <returns>Document translation status</returns>
    Task<DocumentStatus> GetStatusAsync(DocumentKey documentKey, CancellationToken cancel = default);

    /// <summary>
    /// Download a translated document into given destination stream.
    /// </summary>
    /// <param name="documentKey">Provides access to the document translation status</param>
    /// <param name="destination">A stream to store the translated document, e.g. a memory stream</param>
    /// <param name="cancel">Optional cancellation token</param>
    Task DownloadFileAsync(DocumentKey documentKey, Stream destination, CancellationToken cancel = default);

    /// <summary>
    /// Cancel a document request
    /// </summary>
    /// <param name="documentKey">Provides access to the document translation status</param>
    /// <param name="cancel">Optional cancellation token</param>
    Task CancelAsync(DocumentKey documentKey, CancellationToken cancel = default);

    /// <summary>
    /// Get the quotas assigned to the user
    /// </summary>
    /// <param name="cancel">Optional cancellation token</param>
    /// <returns>The user project quota ifnformation</returns>
    Task<Quotas> GetQuotas(CancellationToken cancel = default);
  }
}
