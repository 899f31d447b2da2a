/*
 * Declares the protobuf-mapped enums for document translation: file type, error code, language,
 * and the state of a translation that has not finished. As in the analytics enums, [OriginalName]
 * holds the proto value name used for JSON text, and zero is the Unspecified default that an unset
 * field decodes to.
 */
using Google.Protobuf.Reflection;

namespace DeepL.PB.DocumentTranslation
{
    /// <summary>
    /// Four formats are named, Docx (1) through Txt (4). A number outside these still decodes, as a
    /// C# enum value with no named member.
    /// </summary>
    internal enum DocumentType
    {
        [OriginalName("DOCUMENT_TYPE_UNSPECIFIED")]
        Unspecified = 0,
        [OriginalName("DOCUMENT_TYPE_DOCX")]
        Docx = 1,
        [OriginalName("DOCUMENT_TYPE_PPTX")]
        Pptx = 2,
        [OriginalName("DOCUMENT_TYPE_HTML")]
        Html = 3,
        [OriginalName("DOCUMENT_TYPE_TXT")]
        Txt = 4,
    }

    internal enum TranslationErrorCode
    {
        [OriginalName("TRANSLATION_ERROR_CODE_UNSPECIFIED")]
        Unspecified = 0,
        [OriginalName("TRANSLATION_ERROR_CODE_INTERNAL_ERROR")]
        InternalError = 1,
        [OriginalName("TRANSLATION_ERROR_CODE_DOCUMENT_NOT_FOUND")]
        DocumentNotFound = 2,
        [OriginalName("TRANSLATION_ERROR_CODE_LANGUAGES_EQUAL")]
        LanguagesEqual = 3,
        [OriginalName("TRANSLATION_ERROR_CODE_LANGUAGE_NOT_SUPPORTED")]
        LanguageNotSupported = 4,
        [OriginalName("TRANSLATION_ERROR_CODE_TOO_MANY_ERRORS")]
        TooManyErrors = 5,
    }

    /// <summary>
    /// Generic codes such as En (1) and Pt (5) sit beside regional ones, PtBr (12), PtPt (13), EnUs
    /// (14) and EnGb (15). Code that compares languages sees each of these as a separate value.
    /// </summary>
    internal enum TranslationLanguage
    {
        [OriginalName("TRANSLATION_LANGUAGE_UNSPECIFIED")]
        Unspecified = 0,
        [OriginalName("TRANSLATION_LANGUAGE_EN")]
        En = 1,
        [OriginalName("TRANSLATION_LANGUAGE_DE")]
        De = 2,
        [OriginalName("TRANSLATION_LANGUAGE_FR")]
        Fr = 3,
        [OriginalName("TRANSLATION_LANGUAGE_ES")]
        Es = 4,
        [OriginalName("TRANSLATION_LANGUAGE_PT")]
        Pt = 5,
        [OriginalName("TRANSLATION_LANGUAGE_IT")]
        It = 6,
        [OriginalName("TRANSLATION_LANGUAGE_NL")]
        Nl = 7,
        [OriginalName("TRANSLATION_LANGUAGE_PL")]
        Pl = 8,
        [OriginalName("TRANSLATION_LANGUAGE_RU")]
        Ru = 9,
        [OriginalName("TRANSLATION_LANGUAGE_ZH")]
        Zh = 10,
        [OriginalName("TRANSLATION_LANGUAGE_JA")]
        Ja = 11,
        [OriginalName("TRANSLATION_LANGUAGE_PT_BR")]
        PtBr = 12,
        [OriginalName("TRANSLATION_LANGUAGE_PT_PT")]
        PtPt = 13,
        [OriginalName("TRANSLATION_LANGUAGE_EN_US")]
        EnUs = 14,
        [OriginalName("TRANSLATION_LANGUAGE_EN_GB")]
        EnGb = 15,
    }

    /// <summary>
    /// Only two in-progress states exist, Queued and Translating; finished outcomes are not part of
    /// this enum.
    /// </summary>
    internal enum UnfinishedTranslationStatusCode
    {
        [OriginalName("UNFINISHED_TRANSLATION_STATUS_CODE_UNSPECIFIED")]
        Unspecified = 0,
        [OriginalName("UNFINISHED_TRANSLATION_STATUS_CODE_QUEUED")]
        Queued = 1,
        [OriginalName("UNFINISHED_TRANSLATION_STATUS_CODE_TRANSLATING")]
        Translating = 2,
    }
}
