/*
 * Turns error codes from protobuf document-translation messages into domain document error kinds.
 * The status mapper uses it to label failed translations.
 */
using System.Collections.Generic;
using DeepL.PB.DocumentTranslation;
using Domain.DocumentTranslation;
using Google.Protobuf;
using TranslationErrorCode = DeepL.PB.DocumentTranslation.TranslationErrorCode;

namespace RPC.Document
{
    internal sealed class DocumentErrorKindMapper : Mapper<TranslationErrorCode, DocumentErrorKind>
    {
        private readonly Dictionary<TranslationErrorCode, DocumentErrorKind> errorMappings = new Dictionary<TranslationErrorCode, DocumentErrorKind>()
        {
            {TranslationErrorCode.LanguageNotSupported, DocumentErrorKind.LanguageNotSupported},
            {TranslationErrorCode.DocumentNotFound, DocumentErrorKind.NoDocumentStored},
            {TranslationErrorCode.LanguagesEqual, DocumentErrorKind.SourceAndTargetLanguagesEqual}
        };

        public override DocumentErrorKind Map(TranslationErrorCode value)
        {
            // Only three codes have a domain counterpart. Any code not in the table yields Unknown
            // instead of throwing, so failed statuses always get some error kind.
            return errorMappings.TryGetValue(value, out var kind)
                ? kind
                : DocumentErrorKind.Unknown;

        }
    }
}
