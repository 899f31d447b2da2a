/*
 * Maps a file to a document type by its extension, and maps a domain document type to the protobuf
 * enum sent in upload headers. Both tables cover the same four types, so any file accepted by
 * extension also maps to a wire type; anything else throws InvalidOperationException. The factory
 * exposes the internal mapper through its public base type.
 */
using Domain.DocumentTranslation;
using RPC.Contracts;
using System.Collections.Generic;
using System.IO;

namespace RPC.Document
{
    public static class DocumentTypeMapperFactory
    {
        public static Mapper<FileInfo, DocumentType> CreateMapper()
        {
            return new DocumentTypeMapper();
        }
    }

    internal sealed class DocumentTypeMapper
        : Mapper<FileInfo, DocumentType>
        , IMapper<Domain.DocumentTranslation.DocumentType, DeepL.PB.DocumentTranslation.DocumentType>
    {
        private static readonly IReadOnlyDictionary<Domain.DocumentTranslation.DocumentType, DeepL.PB.DocumentTranslation.DocumentType> protobufDocumentTypes = new Dictionary<Domain.DocumentTranslation.DocumentType, DeepL.PB.DocumentTranslation.DocumentType>()
        {
            { Domain.DocumentTranslation.DocumentType.Txt, DeepL.PB.DocumentTranslation.DocumentType.Txt },
            { Domain.DocumentTranslation.DocumentType.Html, DeepL.PB.DocumentTranslation.DocumentType.Html },
            { Domain.DocumentTranslation.DocumentType.Docx , DeepL.PB.DocumentTranslation.DocumentType.Docx },
            { Domain.DocumentTranslation.DocumentType.Pptx , DeepL.PB.DocumentTranslation.DocumentType.Pptx }
        };
        private static readonly IReadOnlyDictionary<string, Domain.DocumentTranslation.DocumentType> documentTypesByExtension = new Dictionary<string, Domain.DocumentTranslation.DocumentType>()
        {
            { "txt" , Domain.DocumentTranslation.DocumentType.Txt },
            { "html" , Domain.DocumentTranslation.DocumentType.Html },
            { "docx" , Domain.DocumentTranslation.DocumentType.Docx },
            { "pptx" , Domain.DocumentTranslation.DocumentType.Pptx }
        };

        /// <summary>
        /// Fails for any domain value outside the four supported types.
        /// </summary>
        public DeepL.PB.DocumentTranslation.DocumentType Map(Domain.DocumentTranslation.DocumentType value)
        {
            if (!protobufDocumentTypes.TryGetValue(value, out var docType))
                throw new System.InvalidOperationException("Invalid Document Type: " + value);

            return docType;
        }

        /// <summary>
        /// The extension is lowercased and stripped of its leading dot: "Report.DOCX" gives "docx"
        /// and Docx, "page.htm" gives "htm" and throws, and a file without an extension gives ""
        /// and throws.
        /// </summary>
        public override Domain.DocumentTranslation.DocumentType Map(FileInfo value)
        {
            if (!documentTypesByExtension.TryGetValue(value.Extension.ToLowerInvariant().TrimStart('.'), out var docType))
                throw new System.InvalidOperationException("Invalid Document Extension: " + value.Extension);

            return docType;
        }
    }
}
