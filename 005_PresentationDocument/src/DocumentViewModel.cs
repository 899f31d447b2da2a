/*
 * Wraps one domain document for display in the document list and forwards its commands to it.
 * Pausing and restarting call the document's own Pause and Unpause, and showing the file passes
 * the document's target folder and download file to the file UI.
 */
using Domain.DocumentTranslation;
using Library.Presentation;
using Presentation.Contracts.Interfaces;

namespace Presentation.Document
{
    public class DocumentViewModel : ViewModelBase
    {
        private readonly IFilesUi displayFileDialog;
        private string fileName;

        public DocumentViewModel(Domain.DocumentTranslation.Document document, IFilesUi displayFileDialog)
        {
            Document = document;
            this.displayFileDialog = displayFileDialog;

            Pause = new SimpleCommand(PauseExecute);
            DisplayFile = new SimpleCommand(DisplayFileExecute);
            RestartDocument = new SimpleCommand(RestartDocumentExecute);
        }

        public Domain.DocumentTranslation.Document Document { get; }

        public SimpleCommand DisplayFile { get; }

        public SimpleCommand Pause { get; }

        public SimpleCommand RestartDocument { get; }

        /// <summary>
        /// Stored only in this view model and not read from the document; setting it raises a
        /// change notification.
        /// </summary>
        public string FileName
        {
            get => fileName;
            set => SetAndRaisePropertyChanged(ref fileName, value);
        }

        private void PauseExecute()
        {
            Document.Pause();
        }

        private void DisplayFileExecute()
        {
            displayFileDialog.DisplayFile(Document.TargetFolder, Document.DownloadFile);
        }

        private void RestartDocumentExecute()
        {
            Document.Unpause();
        }
    }
}
