// The library's one short example. It plays the host and no more: starts the backend stand-in
// (stubs/Server) on loopback, creates the settings database, logs in, gets the languages and
// translates the files named on its command line, printing each document's state until all are
// done. Usage: dotnet run --project example -- FILE...
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using DeepL.Contracts.Interfaces;
using Library;
using Library.Events;
using Library.Http;
using Library.Icons;
using Library.Url;
using Presentation.Contracts.Interfaces;
using Presentation.Document;
using Repository.Initialization;
using Repository.Migrations;
using Repository.Repositories;
using RPC.Account;
using RPC.Common;
using RPC.Document;
using RPC.Extensions;
using RPC.General;
using Server;
using Service.Configuration;
using Service.Contracts.Data;
using Service.Contracts.Interfaces;
using Service.Scheduler;
using ServiceLogin = Service.Account.Login;

namespace Example
{
    internal static class Program
    {
        /// <summary>
        /// Fixed name and version, with a new UserId on every run, so each run counts as a
        /// different user.
        /// </summary>
        private sealed class AppInfo : IAppInfo
        {
            public string AppName => "Example";
            public Version Version => new Version(1, 4, 10);
            public string SemanticVersion => "1.4.10";
            public string OSVersion => Environment.OSVersion.VersionString;
            public Guid UserId { get; } = Guid.NewGuid();
        }

        private sealed class Cookie : ICookie
        {
            public string Domain { get; set; }
            public string Name { get; set; }
            public string Path { get; set; }
            public string Value { get; set; }
        }

        private sealed class CookieFactory : ICookieFactory
        {
            /// <summary>
            /// The cookie domain comes from the host of the server root URL.
            /// </summary>
            public CookieFactory(string root) => UriForFetch = new Uri(root);
            public string Domain => UriForFetch.Host;
            public string SessionCookieName => "session";
            public Uri UriForFetch { get; }
            /// <summary>
            /// The session cookie is scoped to path "/", so it covers every request to that host.
            /// </summary>
            public ICookie CreateSessionCookie(string value) => new Cookie { Domain = Domain, Name = SessionCookieName, Path = "/", Value = value };
        }

        private sealed class NoIcons : IProcessIconExtractor
        {
            /// <summary>
            /// Returns null for every path, so the settings repository gets no icon bytes.
            /// </summary>
            public byte[] ExtractIcon(string path) => null;
        }

        /// <summary>
        /// Sends messages and the job configuration window to the console. Closing the window only
        /// records IsClosed, which Main checks after Loaded.
        /// </summary>
        private sealed class ConsoleWindows : IMessenger, IDisplayDocumentWindows
        {
            public bool IsClosed { get; private set; }
            public void ShowInfo(string title, string message) => Console.WriteLine($"{title}: {message}");
            public void ShowError(string title, string message) => Console.WriteLine($"{title}: {message}");
            public void DisplayJobConfigurationWindow(IEnumerable<string> fileNames) => Console.WriteLine("Configure: " + string.Join(", ", fileNames));
            public void CloseJobConfigurationWindow(int jobConfigId) => IsClosed = true;
        }

        /// <summary>
        /// There is no UI thread here: each action runs inline on the calling thread under one
        /// lock. Updates dispatched from timer threads are therefore serialized, and Invoke returns
        /// after the action has run.
        /// </summary>
        private sealed class Dispatcher : IUiDispatcher
        {
            private readonly object gate = new object();

            public void Invoke(Action action)
            {
                lock (gate)
                {
                    action();
                }
            }
        }

        private static async Task Main(string[] args)
        {
            // The working folder is deleted up front, so every run starts with no database,
            // uploads or earlier translations.
            var work = Path.Combine(Path.GetTempPath(), "translator-example");
            var output = Path.Combine(work, "translated");
            if (Directory.Exists(work))
            {
                Directory.Delete(work, true);
            }

            using (var server = new StandInServer(Path.Combine(AppContext.BaseDirectory, "data.json"), Path.Combine(work, "uploads")))
            {
                server.Start();
                Console.WriteLine($"Backend stand-in at {server.HttpRoot} (gRPC {server.GrpcRoot})");

                var appInfo = new AppInfo();
                var provider = new SqLiteProvider(Path.Combine(work, "settings.db"));
                // The database must be created and migrated before SettingsRepository reads from
                // it.
                new DatabaseInitializer(provider, new Migrator(appInfo, new VersionRepository(appInfo, provider)), new DefaultEntitiesFactory(appInfo)).Initialize();
                var settings = new SettingsRepository(new EventAggregator(), provider, new NoIcons());

                var root = new Url(server.HttpRoot);
                var http = new HttpRequestHandler(new CookieFactory(server.HttpRoot), appInfo);
                // A SecureString is filled one character at a time.
                var password = new SecureString();
                "ann-password".ToList().ForEach(password.AppendChar);
                var login = new ServiceLogin(new Login(root, http), new GetAccountData(root, http), settings);
                Console.WriteLine($"Logged in as {(await login.LoginAsync(new UserLogin("ann@example.test", password), true)).Name}");

                var languages = new Languages(new ConfigurationProvider(root, http));
                // Polls every 100 ms, with no time limit, until the language list is filled.
                while (!languages.AvailableLanguages.Any())
                {
                    await Task.Delay(100);
                }
                Console.WriteLine("Available languages: " + string.Join(", ", languages.AvailableLanguages));

                using (var translate = new DocumentTranslate(new TimeSource(), new MetadataProvider(new Dictionary<string, string>()), new ChannelFactory(), new Url(server.GrpcRoot)))
                {
                    // The scheduler ticks every 200 ms, and its dispatched work runs through the
                    // lock-based Dispatcher above.
                    var scheduler = new DocumentScheduler(new DocumentSchedulerModel(new Dispatcher(), 200), translate);
                    var job = new DocumentJob(scheduler, new DocumentJobModel(languages.AvailableLanguages, new[] { "docx", "pptx", "txt", "html" }, args, 1));
                    var windows = new ConsoleWindows();
                    var configuration = new DocumentJobConfigurationViewModel(settings, job, windows, windows) { DownloadFolder = output };
                    configuration.Loaded.Execute();
                    // If Loaded closed the configuration window, nothing is sent for translation
                    // and the loop below ends after one pass.
                    if (!windows.IsClosed)
                    {
                        configuration.TranslateDocument.Execute();
                    }

                    // A state line is printed only when it differs from the last one shown, so an
                    // unchanged state is not repeated every 100 ms.
                    var shown = string.Empty;
                    do
                    {
                        await Task.Delay(100);
                        var states = string.Join(Environment.NewLine, scheduler.Documents.Select(x =>
                            $"  {Path.GetFileName(x.FileName)} -> {x.TargetLanguage}: {x.Status}{(x.ErrorMessage == null ? string.Empty : " (" + x.ErrorMessage + ")")}"));
                        if (states != shown)
                        {
                            Console.WriteLine(states);
                            shown = states;
                        }
                    }
                    while (scheduler.Documents.Any(x => !x.IsFinished));
                    // Stops the timer; every document is finished by now, so no cancel request
                    // goes to the server.
                    scheduler.Cancel();
                }

                Console.WriteLine($"Translated files in {output}:");
                // The output folder exists only if a download created it; otherwise nothing is
                // listed.
                foreach (var file in Directory.Exists(output) ? Directory.GetFiles(output) : Array.Empty<string>())
                {
                    Console.WriteLine("  " + Path.GetFileName(file));
                }
            }
        }
    }
}
