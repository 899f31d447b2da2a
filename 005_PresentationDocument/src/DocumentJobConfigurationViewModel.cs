/*
 * Backs the window where the user picks a target language and download folder for a pending
 * document job and starts its translation. The constructor loads settings from the repository,
 * fills blank values with defaults and wires the commands. The two editable properties write into
 * that settings object and ask the repository to save after each change. On load the window
 * reports inadmissible files and closes itself if no file names remain; translating passes the
 * chosen folder and language to the job, lists failed files and closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Library.Presentation;
using Localization.Views;
using Presentation.Contracts.Interfaces;
using Repository.Contracts.Interfaces;
using Service.Contracts.Interfaces;

namespace Presentation.Document
{
    public class DocumentJobConfigurationViewModel : ViewModelBase
    {
        private readonly IDisplayDocumentWindows displayWindows;
        private readonly IDocumentJob documentJob;
        private readonly IMessenger messenger;
        private readonly Domain.Configuration.Settings settings;
        private readonly ISettingsRepository settingsRepository;

        /// <summary>
        /// Fields are assigned before ReplaceEmptySettings runs, because it reads the loaded
        /// settings and, through AvailableLanguages, the job.
        /// </summary>
        public DocumentJobConfigurationViewModel(ISettingsRepository settingsRepository, IDocumentJob documentJob, IDisplayDocumentWindows displayDocumentWindows, IMessenger messenger)
        {
            this.settingsRepository = settingsRepository;
            this.documentJob = documentJob;
            this.messenger = messenger;
            settings = this.settingsRepository.GetSettings();
            displayWindows = displayDocumentWindows;

            ReplaceEmptySettings();

            Cancel = new SimpleCommand(CloseWindow);
            CustomClose = new SimpleCommand(CloseWindow);
            Loaded = new SimpleCommand(LoadedExecute);
            TranslateDocument = new SimpleCommand(TranslateDocumentExecute);
        }

        public IEnumerable<string> AvailableLanguages => documentJob.AvailableLanguages;

        public string DownloadFolder
        {
            get => settings.DownloadFolder;
            set
            {
                settings.DownloadFolder = value;
                // Save is called only from the two setters, not when the constructor fills in
                // defaults.
                Save();
                RaisePropertyChanged();
            }
        }

        public IEnumerable<string> FileNames => documentJob.FileNames;

        public string TargetLanguage
        {
            get => settings.PreferredTargetLanguage;
            set
            {
                settings.PreferredTargetLanguage = value;
                Save();
                RaisePropertyChanged();
            }
        }

        public SimpleCommand Cancel { get; }
        public SimpleCommand CustomClose { get; }
        public SimpleCommand Loaded { get; }
        public SimpleCommand TranslateDocument { get; }

        private void LoadedExecute()
        {
            if (documentJob.HasInadmissableFiles)
            {
                // The admissible endings are joined with a comma and a space, so endings x and y
                // appear as "x, y" in the message.
                messenger.ShowInfo(Texts_Preview.document_inadmissable_files_title,
                    string.Format(Texts_Preview.document_inadmissable_files_message, string.Join(", ", documentJob.AdmissableFileEndings)));
            }

            // With no file names there is nothing to translate, so the window closes as soon as it
            // has loaded.
            if (!documentJob.FileNames.Any())
            {
                CloseWindow();
            }
        }

        private void ReplaceEmptySettings()
        {
            if (string.IsNullOrWhiteSpace(settings.PreferredTargetLanguage))
            {
                // FirstOrDefault yields null when the job offers no languages, so the target
                // language can stay unset.
                settings.PreferredTargetLanguage = AvailableLanguages.FirstOrDefault();
            }

            if (string.IsNullOrWhiteSpace(settings.DownloadFolder))
            {
                settings.DownloadFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
        }

        private void TranslateDocumentExecute()
        {
            documentJob.Translate(DownloadFolder, TargetLanguage);

            if (documentJob.ErrorFiles.Any())
            {
                // Failed files are listed one per line, and the window closes afterwards whether
                // or not any failed.
                messenger.ShowError(Texts.error_title, string.Format(Texts_Preview.error_files_invalid_cannot_translate, string.Join(Environment.NewLine, documentJob.ErrorFiles)));
            }

            CloseWindow();
        }

        private void CloseWindow()
        {
            // Cancel, CustomClose and a finished translation all close the window by the job's id.
            displayWindows.CloseJobConfigurationWindow(documentJob.JobId);
        }

        private void Save()
        {
            settingsRepository.SaveSettings();
        }
    }
}
