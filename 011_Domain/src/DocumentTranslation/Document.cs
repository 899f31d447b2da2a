using System.IO;
using Library.Presentation;

namespace Domain.DocumentTranslation
{
    /// <summary>
    /// A file to translate into one language; the translation goes to TargetFolder as DownloadFile.
    /// The scheduler keeps the document's key, state and error text on it.
    /// </summary>
    public class Document : ViewModelBase
    {
        private Status state = Status.Queued;
        private bool isPaused;

        public Document(string fileName, string downloadFolder, string targetLanguage)
        {
            FileName = fileName;
            TargetFolder = downloadFolder;
            TargetLanguage = targetLanguage;
            DownloadFile = Path.GetFileName(fileName);
        }

        public string FileName { get; }
        public string TargetFolder { get; }
        public string TargetLanguage { get; }
        public DocumentKey Key { get; private set; }
        public string DownloadFile { get; private set; }
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// Paused while an unfinished document is held, else the state the translation has reached.
        /// </summary>
        public Status Status => isPaused && !IsFinished ? Status.Paused : state;

        /// <summary>
        /// Downloaded or failed: nothing is left to do.
        /// </summary>
        public bool IsFinished => state.HasDownloaded || state.HasError;

        public bool IsPaused => isPaused;

        public void Pause() => SetPaused(true);

        public void Unpause() => SetPaused(false);

        public void SetUploaded(DocumentKey key)
        {
            Key = key;
            RaisePropertyChanged(nameof(Key));
        }

        public void SetState(Status status, string errorMessage = null)
        {
            state = status;
            ErrorMessage = errorMessage;
            RaisePropertyChanged(nameof(ErrorMessage));
            RaisePropertyChanged(nameof(Status));
        }

        public void SetDownloaded(string downloadFile)
        {
            DownloadFile = downloadFile;
            RaisePropertyChanged(nameof(DownloadFile));
            SetState(Status.Downloaded);
        }

        private void SetPaused(bool paused)
        {
            isPaused = paused;
            RaisePropertyChanged(nameof(IsPaused));
            RaisePropertyChanged(nameof(Status));
        }
    }
}
