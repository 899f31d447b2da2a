/*
 * Calls the document translation gRPC service. UploadAsync streams a header and then the file in
 * 64 KiB chunks, and returns the document id and key as base64 strings. The status, download and
 * cancel calls take that DocumentKey back and turn it into bytes again through CreateIds. Every
 * call passes the inherited Metadata and a deadline from GetDeadline, and protobuf messages are
 * converted to domain types through the mapper fields.
 */
using Domain.DocumentTranslation;
using RPC.Contracts;
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using DocumentTranslationService = DeepL.PB.DocumentTranslation.DocumentTranslationService;

namespace RPC.Document
{
    public sealed class DocumentTranslate : GrpcClientBase
        , IDocumentTranslate
    {
        /// <summary>
        /// Upper bound for each upload data chunk; the last chunk is usually shorter.
        /// </summary>
        private static readonly int bufferSize = 65536; // 64KiB
        private readonly DocumentTranslationService.DocumentTranslationServiceClient client;
        private readonly DocumentStatusMapper documentStatusMapper = new DocumentStatusMapper();
        private readonly DocumentTypeMapper documentTypeMapper = new DocumentTypeMapper();
        private readonly LanguageMapper languageMapper = new LanguageMapper();
        private readonly QuotasMapper quotasMapper = new QuotasMapper();

        public DocumentTranslate(
            Library.ITimeSource timeSource,
            IMetadataProvider metadata,
            IChannelFactory channelFactory,
            Library.Url.IUrl url)
            : base(timeSource, metadata, channelFactory, url)
        {
            client = new DocumentTranslationService.DocumentTranslationServiceClient(Channel);
        }

        /// <summary>
        /// The quota request has no fields; the response is converted through QuotasMapper.
        /// </summary>
        public async Task<Domain.DocumentTranslation.Quotas> GetQuotas(CancellationToken cancel = default(CancellationToken))
        {
            var requestInfo = new DeepL.PB.DocumentTranslation.GetQuotaInfoRequest();
            var response = await client.GetQuotaInfoAsync(
                requestInfo,
                Metadata,
                GetDeadline(),
                cancel).ConfigureAwait(false);
            return quotasMapper.Map(response);
        }

        public async Task DownloadFileAsync(DocumentKey documentKey, Stream destination, CancellationToken cancel = default(CancellationToken))
        {
            var ids = CreateIds(documentKey);
            // The server streams the translated file back; disposing the call ends the stream if
            // the loop stops early.
            using (var call = client.ReceiveTranslatedDocument(ids, Metadata, GetDeadline(), cancel))
            {
                var response = call.ResponseStream;
                while (await response.MoveNext(cancel).ConfigureAwait(false))
                {
                    var message = response.Current;
                    // Only data chunks are written and any other chunk kind is skipped, so the
                    // destination receives the document bytes in arrival order.
                    switch (message.ChunkCase)
                    {
                        case DeepL.PB.DocumentTranslation.ReceiveTranslatedDocumentResponseChunk.ChunkOneofCase.DataChunk:
                            message.DataChunk.WriteTo(destination);
                            // Flushing after each chunk pushes the bytes to the destination as
                            // they arrive rather than only at the end.
                            await destination.FlushAsync(cancel).ConfigureAwait(false);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The ids travel as base64 text in the domain and as raw bytes on the wire;
        /// FromBase64String throws FormatException for text that is not valid base64.
        /// </summary>
        private DeepL.PB.DocumentTranslation.DocumentIdAndKey CreateIds(DocumentKey documentKey)
        {
            Google.Protobuf.ByteString decode(string encoded)
            {
                var bytes = System.Convert.FromBase64String(encoded);
                return Google.Protobuf.ByteString.CopyFrom(bytes);
            }

            return new DeepL.PB.DocumentTranslation.DocumentIdAndKey
            {
                Id = decode(documentKey.Id),
                Key = decode(documentKey.Key)
            };
        }

        public async Task<DocumentStatus> GetStatusAsync(DocumentKey documentKey, CancellationToken cancel = default(CancellationToken))
        {
            var idAndKey = CreateIds(documentKey);
            var response = await client.GetTranslationStatusAsync(idAndKey, Metadata, GetDeadline(), cancel).ConfigureAwait(false);
            return documentStatusMapper.Map(response);
        }

        public async Task<DocumentKey> UploadAsync(DocumentType documentType, CultureInfo language, Stream source, CancellationToken cancel = default(CancellationToken))
        {
            // Client-streaming call: the header message must go first, then the data chunks, then
            // CompleteAsync, and only after that does awaiting the call yield the response.
            using (var call = client.TranslateDocument(Metadata, GetDeadline(), cancel))
            {
                var stream = call.RequestStream;
                // DataSize reads source.Length, so the stream must report its length; the value is
                // the whole stream's length even if its position is not at the start.
                var request = new DeepL.PB.DocumentTranslation.TranslateDocumentRequestChunk
                {
                    HeaderChunk = new DeepL.PB.DocumentTranslation.TranslateDocumentRequestHeader
                    {
                        DataSize = source.Length,
                        DocumentType = documentTypeMapper.Map(documentType),
                        TargetLanguage = languageMapper.Map(language)
                        // use default values for other fields
                    }
                };

                await stream.WriteAsync(request).ConfigureAwait(false);

                var buffer = new byte[bufferSize];
                int length;
                // ReadAsync returns 0 at the end of the stream. Example: 150000 bytes go out as
                // chunks of 65536, 65536 and 18928 bytes.
                while ((length = await source.ReadAsync(buffer, 0, buffer.Length, cancel).ConfigureAwait(false)) >= 1)
                {
                    // CopyFrom copies the bytes, which is needed because the next read overwrites
                    // the same buffer.
                    request = new DeepL.PB.DocumentTranslation.TranslateDocumentRequestChunk
                    {
                        DataChunk = Google.Protobuf.ByteString.CopyFrom(buffer, 0, length)
                    };
                    await stream.WriteAsync(request).ConfigureAwait(false);
                }

                // Signals the end of the request stream; without it the awaited response below
                // would not complete.
                await stream.CompleteAsync().ConfigureAwait(false);

                var response = await call.ConfigureAwait(false);
                var @out = response.IdAndKey;

                // ToBase64 reverses the decoding done in CreateIds, so the returned key can be
                // passed back to the other methods unchanged.
                return new DocumentKey
                {
                    Id = @out.Id.ToBase64(),
                    Key = @out.Key.ToBase64()
                };
            }
        }

        /// <summary>
        /// Asks the service to stop translating the document that the key identifies.
        /// </summary>
        public async Task CancelAsync(DocumentKey documentKey, CancellationToken cancel = default(CancellationToken))
        {
            var ids = CreateIds(documentKey);
            await client.CancelTranslationAsync(
                ids,
                Metadata,
                GetDeadline(),
                cancel)
                .ConfigureAwait(false);
        }
    }
}
