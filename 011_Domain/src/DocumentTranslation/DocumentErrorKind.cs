/*
 * Categories of document translation failures; Unknown is the default kind.
 */
namespace Domain.DocumentTranslation
{
    public enum DocumentErrorKind { Unknown, LanguageNotSupported, NoDocumentStored, SourceAndTargetLanguagesEqual }
}
