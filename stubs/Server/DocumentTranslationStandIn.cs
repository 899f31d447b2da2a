// Plain stand-in for the backend's gRPC document translation service. It keeps uploaded documents in
// memory, answers queued, then translating, then done on later status calls, and streams the
// document back as it was sent: it does not translate. Documents and characters count against the
// quotas of data.json.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DeepL.PB.DocumentTranslation;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace Server
{
    internal sealed class DocumentTranslationStandIn : DocumentTranslationService.DocumentTranslationServiceBase
    {
        private const int chunkSize = 65536;
        private readonly StandInData data;
        private readonly ConcurrentDictionary<string, StoredDocument> documents = new ConcurrentDictionary<string, StoredDocument>();
        private long documentCount;
        private long characterCount;

        public DocumentTranslationStandIn(StandInData data)
        {
            this.data = data;
        }

        public override Task<GetQuotaInfoResponse> GetQuotaInfo(GetQuotaInfoRequest request, ServerCallContext context)
        {
            var now = DateTime.UtcNow;
            var start = new DateTime(now.Year, now.Month, 1, 0, 0, 0, DateTimeKind.Utc);
            return Task.FromResult(new GetQuotaInfoResponse
            {
                DocumentQuota = new DocumentQuota { AccountDocumentLimit = data.Quotas.DocumentLimit, AccountDocumentCount = Interlocked.Read(ref documentCount) },
                CharacterQuota = new CharacterQuota { CharacterLimit = data.Quotas.CharacterLimit, CharacterCount = Interlocked.Read(ref characterCount) },
                BillingPeriodStart = Timestamp.FromDateTime(start),
                BillingPeriodEnd = Timestamp.FromDateTime(start.AddMonths(1))
            });
        }

        public override async Task<TranslateDocumentResponse> TranslateDocument(IAsyncStreamReader<TranslateDocumentRequestChunk> requestStream, ServerCallContext context)
        {
            if (!await requestStream.MoveNext() || requestStream.Current.ChunkCase != TranslateDocumentRequestChunk.ChunkOneofCase.HeaderChunk)
            {
                throw new RpcException(new Status(StatusCode.InvalidArgument, "The upload must start with its header."));
            }
            var header = requestStream.Current.HeaderChunk;
            var content = new System.IO.MemoryStream();
            while (await requestStream.MoveNext())
            {
                requestStream.Current.DataChunk.WriteTo(content);
            }
            if (content.Length != header.DataSize)
            {
                throw new RpcException(new Status(StatusCode.InvalidArgument, $"{content.Length} bytes came, {header.DataSize} were announced."));
            }

            var characters = Encoding.UTF8.GetCharCount(content.ToArray());
            if (Interlocked.Read(ref documentCount) + 1 > data.Quotas.DocumentLimit ||
                Interlocked.Read(ref characterCount) + characters > data.Quotas.CharacterLimit)
            {
                throw new RpcException(new Status(StatusCode.ResourceExhausted, "The quota is used up."));
            }
            Interlocked.Increment(ref documentCount);
            Interlocked.Add(ref characterCount, characters);

            var idAndKey = new DocumentIdAndKey
            {
                Id = ByteString.CopyFrom(RandomNumberGenerator.GetBytes(16)),
                Key = ByteString.CopyFrom(RandomNumberGenerator.GetBytes(16))
            };
            documents[Name(idAndKey)] = new StoredDocument(content.ToArray(), LanguageCode(header.TargetLanguage));
            return new TranslateDocumentResponse { IdAndKey = idAndKey };
        }

        public override Task<TranslationStatus> GetTranslationStatus(DocumentIdAndKey request, ServerCallContext context)
        {
            return Task.FromResult(NextStatus(request));
        }

        public override Task<GetTranslationStatusesResponse> GetTranslationStatuses(GetTranslationStatusesRequest request, ServerCallContext context)
        {
            var response = new GetTranslationStatusesResponse();
            response.Statuses.AddRange(request.Documents.Select(NextStatus));
            return Task.FromResult(response);
        }

        public override async Task ReceiveTranslatedDocument(DocumentIdAndKey request, IServerStreamWriter<ReceiveTranslatedDocumentResponseChunk> responseStream, ServerCallContext context)
        {
            if (!documents.TryGetValue(Name(request), out var document) || !document.IsDone)
            {
                throw new RpcException(new Status(StatusCode.FailedPrecondition, "The document is not translated."));
            }
            for (var offset = 0; offset < document.Content.Length; offset += chunkSize)
            {
                var length = Math.Min(chunkSize, document.Content.Length - offset);
                await responseStream.WriteAsync(new ReceiveTranslatedDocumentResponseChunk { DataChunk = ByteString.CopyFrom(document.Content, offset, length) });
            }
        }

        public override Task<CancelTranslationResponse> CancelTranslation(DocumentIdAndKey request, ServerCallContext context)
        {
            documents.TryRemove(Name(request), out _);
            return Task.FromResult(new CancelTranslationResponse());
        }

        private TranslationStatus NextStatus(DocumentIdAndKey idAndKey)
        {
            if (!documents.TryGetValue(Name(idAndKey), out var document))
            {
                return Failed(TranslationErrorCode.DocumentNotFound, "The document is not stored.");
            }
            if (!data.AvailableLanguages.Contains(document.TargetLanguage))
            {
                return Failed(TranslationErrorCode.LanguageNotSupported, $"The language {document.TargetLanguage} is not supported.");
            }
            switch (Interlocked.Increment(ref document.StatusCalls))
            {
                case 1:
                    return new TranslationStatus { UnfinishedTranslationStatus = new UnfinishedTranslationStatus { StatusCode = UnfinishedTranslationStatusCode.Queued } };
                case 2:
                    return new TranslationStatus { UnfinishedTranslationStatus = new UnfinishedTranslationStatus { StatusCode = UnfinishedTranslationStatusCode.Translating, EstimatedRemainingDurationSeconds = 1 } };
                default:
                    return new TranslationStatus { SuccessfulTranslationStatus = new SuccessfulTranslationStatus() };
            }
        }

        private static TranslationStatus Failed(TranslationErrorCode code, string message)
        {
            return new TranslationStatus { FailedTranslationStatus = new FailedTranslationStatus { ErrorCode = code, ErrorMessage = message, LocalizedErrorMessage = message } };
        }

        private static string Name(DocumentIdAndKey idAndKey) => idAndKey.Id.ToBase64() + ":" + idAndKey.Key.ToBase64();

        /// <summary>
        /// En gives "en", EnGb gives "en-GB".
        /// </summary>
        private static string LanguageCode(TranslationLanguage language)
        {
            var name = language.ToString();
            return name.Length > 2 ? name.Substring(0, 2).ToLowerInvariant() + "-" + name.Substring(2).ToUpperInvariant() : name.ToLowerInvariant();
        }

        private sealed class StoredDocument
        {
            public StoredDocument(byte[] content, string targetLanguage)
            {
                Content = content;
                TargetLanguage = targetLanguage;
            }

            public byte[] Content { get; }
            public string TargetLanguage { get; }
            public int StatusCalls;
            public bool IsDone => StatusCalls >= 3;
        }
    }
}
