using System.IO;

namespace Domain.DocumentTranslation
{
    /// <summary>
    /// A file to translate into one language; the translation goes to TargetFolder as DownloadFile.
    /// </summary>
    public class Document
    {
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
        public string DownloadFile { get; private set; }
        public bool IsPaused { get; private set; }

        public void Pause() => IsPaused = true;

        public void Unpause() => IsPaused = false;
    }
}
