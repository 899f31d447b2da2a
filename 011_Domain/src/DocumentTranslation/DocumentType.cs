/*
 * The file formats that a document to translate can have.
 */
namespace Domain.DocumentTranslation
{
    public enum DocumentType { Txt, Html, Docx, Pptx }
}
