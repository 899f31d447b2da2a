/*
 * Tests the service layer over the RPC clients: login persistence, server-filled language lists,
 * clipboard hotkey detection, the browser bridges and the loggers. Login tests pair a settings
 * file in a temporary folder with the shared fixture's server, then reopen the file through fresh
 * repositories to see what was stored. Detector tests drive a virtual-time scheduler through the
 * Clipboard helper, so the order of events is deterministic. Bridge tests replace the browser and
 * the page callbacks with recording fakes and assert on the scripts and calls these collect;
 * asynchronous effects are awaited with RpcTests.WaitUntil.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Concurrency;
using System.Security;
using System.Threading.Tasks;
using DeepL.Contracts.Interfaces;
using Domain.Account;
using Domain.Configuration;
using Library.Exceptions;
using Library.Url;
using Presentation.Contracts.Interfaces;
using Repository.Repositories;
using RPC.Account;
using RPC.Common;
using RPC.Contracts.Data;
using RPC.General;
using Service.Browser;
using Service.Clipboard;
using Service.Configuration;
using Service.Contracts.Data;
using Service.Contracts.Interfaces;
using Service.Diagnostics;
using Service.Listener;
using Xunit;
using AccountLogin = RPC.Account.Login;
using ServiceLogin = Service.Account.Login;

namespace Tests
{
    public class ServiceTests : IClassFixture<StandIn>
    {
        private readonly StandIn standIn;

        public ServiceTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        private string Root => standIn.Server.HttpRoot;

        /// <summary>
        /// Copies the text into a SecureString one character at a time, the form UserLogin takes
        /// its password in.
        /// </summary>
        internal static SecureString Secure(string text)
        {
            var secure = new SecureString();
            foreach (var character in text)
            {
                secure.AppendChar(character);
            }
            return secure;
        }

        /// <summary>
        /// Account login and account data share one handler, so both use the same session cookie.
        /// Passing a handler in lets a test reuse it for direct RPC calls.
        /// </summary>
        internal static ServiceLogin CreateLogin(StandIn standIn, SettingsRepository repository, HttpRequestHandler handler = null)
        {
            var root = new Url(standIn.Server.HttpRoot);
            handler = handler ?? new HttpRequestHandler(new TestCookieFactory(standIn.Server.HttpRoot), new TestAppInfo());
            return new ServiceLogin(new AccountLogin(root, handler), new GetAccountData(root, handler), repository);
        }

        [Fact]
        public async Task KeptLoginIsSavedRestoredRefreshedAndLoggedOut()
        {
            using (var folder = new TempFolder())
            {
                var file = folder.File("settings.db");
                var login = CreateLogin(standIn, RepositoryTests.CreateDatabaseAndRepository(file));
                // Collects the user from every LoginChanged event, so the test can check for
                // exactly one event per login.
                var changes = new List<User>();
                login.LoginChanged += (sender, e) => changes.Add(e.User);

                var user = await login.LoginAsync(new UserLogin("ann@example.test", Secure("ann-password")), true);

                Assert.True(user.IsLoggedIn);
                Assert.Same(user, Assert.Single(changes));
                // A second repository over the same file shows the token was persisted. Changing
                // the stored name lets the test tell restored data apart from refreshed data.
                var saved = RepositoryTests.CreateDatabaseAndRepository(file);
                Assert.Equal(user.Token, saved.GetSettings().UserToken);
                saved.GetSettings().UserName = "old name";
                saved.SaveSettings();

                // A new login built over the saved settings restores the stored user, stale name
                // included.
                var restored = CreateLogin(standIn, saved);
                Assert.Equal(("old name", user.Id, user.Token), (restored.CurrentUser.Name, restored.CurrentUser.Id, restored.CurrentUser.Token));
                // Refreshing from the server replaces the stale name with the account's real one.
                await restored.UpdateLoginInformationAsync();
                Assert.Equal("Ann Example", restored.CurrentUser.Name);

                // Logout resets the user to User.None and clears the token in the file.
                await restored.LogoutAsync();
                Assert.Same(User.None, restored.CurrentUser);
                Assert.Null(RepositoryTests.CreateDatabaseAndRepository(file).GetSettings().UserToken);
            }
        }

        [Fact]
        public async Task LoginWithoutKeepIsNotSavedAndFailuresLeaveTheRightUser()
        {
            using (var folder = new TempFolder())
            {
                var file = folder.File("settings.db");
                var handler = new HttpRequestHandler(new TestCookieFactory(Root), new TestAppInfo());
                var login = CreateLogin(standIn, RepositoryTests.CreateDatabaseAndRepository(file), handler);

                // Keep is false, so the token never reaches the settings file.
                await login.LoginAsync(new UserLogin("bob@example.test", Secure("bob-password")), false);
                await login.UpdateLoginInformationAsync();
                var user = login.CurrentUser;

                Assert.Null(RepositoryTests.CreateDatabaseAndRepository(file).GetSettings().UserToken);
                // A failed login leaves the very same user object in place.
                await Assert.ThrowsAsync<Service.Contracts.Exceptions.LoginException>(() =>
                    login.LoginAsync(new UserLogin("bob@example.test", Secure("wrong")), false));
                Assert.Same(user, login.CurrentUser);

                // The server forgets the session, so the logout call fails; the user is still cleared.
                await new AccountLogin(new Url(Root), handler).LogoutAsync(new JsonRpcQuery(), user.Token);
                await Assert.ThrowsAsync<Service.Contracts.Exceptions.LogoutException>(() => login.LogoutAsync());
                Assert.Same(User.None, login.CurrentUser);
            }
        }

        [Fact]
        public async Task LanguagesAreFilledFromTheServerAndStayEmptyWhenItFails()
        {
            var handler = new HttpRequestHandler(new TestCookieFactory(Root), new TestAppInfo());

            // Loading starts on construction with no explicit call, which is why the test only
            // waits for it.
            var languages = new Languages(new ConfigurationProvider(new Url(Root), handler));
            // Uses the same handler, but with an address the test expects to fail.
            var failing = new Languages(new ConfigurationProvider(new Url("http://127.0.0.1:1/"), handler));

            await RpcTests.WaitUntil(() => languages.AvailableLanguages.Any());
            Assert.Contains("pt-BR", languages.AvailableLanguages);
            // Gives the failing load time to finish before asserting that the list stayed empty.
            await Task.Delay(300);
            Assert.Empty(failing.AvailableLanguages);
        }

        /// <summary>
        /// Feeds a detector hotkeys and copies 10 ms apart in virtual time.
        /// </summary>
        private sealed class Clipboard : IDisposable
        {
            /// <summary>
            /// A virtual-time scheduler handed to the detector, so any timing it applies follows
            /// AdvanceBy rather than the wall clock.
            /// </summary>
            private readonly HistoricalScheduler scheduler = new HistoricalScheduler();
            private readonly TranslationIntentDetector detector;

            public Clipboard()
            {
                detector = new TranslationIntentDetector(scheduler);
                // Every emitted request is recorded, in order.
                detector.TranslationRequests.Subscribe(Requests.Add);
            }

            public List<TranslationRequest> Requests { get; } = new List<TranslationRequest>();

            public Clipboard Hotkey(int processId, KeyState state = KeyState.Down, HotkeyMode mode = HotkeyMode.LastSequence)
            {
                // Advancing before each event gives it a virtual time 10 ms after the previous
                // one.
                scheduler.AdvanceBy(TimeSpan.FromMilliseconds(10));
                detector.ActiveHotkeys.OnNext(new WindowHotkeyEvent(new ActiveWindow(processId), new KeyEvent(state)) { Mode = mode });
                return this;
            }

            public Clipboard Copy(int processId, string text)
            {
                scheduler.AdvanceBy(TimeSpan.FromMilliseconds(10));
                detector.ClipboardTexts.OnNext(new ClipboardText(IntPtr.Zero, processId, text));
                return this;
            }

            public void Dispose() => detector.Dispose();
        }

        [Fact]
        public void HotkeyAndTwoMatchingCopiesGiveAPreliminaryThenADirectRequest()
        {
            using (var clipboard = new Clipboard())
            using (var changed = new Clipboard())
            {
                // The same text copied twice after hotkeys gives a preliminary request, then a
                // direct one. When the text changes, each new text is preliminary and only its
                // repeat becomes direct.
                clipboard.Hotkey(7).Copy(7, "Hallo").Hotkey(7).Copy(7, "Hallo");
                changed.Hotkey(7).Copy(7, "first").Hotkey(7).Copy(7, "second").Hotkey(7).Copy(7, "second");

                Assert.Equal(new[] { true, false }, clipboard.Requests.Select(x => x.IsPreliminaryRequest));
                Assert.All(clipboard.Requests, x => Assert.Equal(("Hallo", 7), (x.TextToTranslate, x.SourceProcessId)));
                // ToDirectRequest turns a preliminary request into a direct one.
                Assert.False(((TranslationRequest)clipboard.Requests[0].ToDirectRequest()).IsPreliminaryRequest);
                Assert.Equal(new[] { ("first", true), ("second", true), ("second", false) },
                    changed.Requests.Select(x => (x.TextToTranslate, x.IsPreliminaryRequest)));
            }
        }

        [Fact]
        public void KeyUpOtherProcessStaleCopyAndOverflowRepeatsAreFiltered()
        {
            using (var keyUp = new Clipboard())
            using (var otherProcess = new Clipboard())
            using (var staleCopy = new Clipboard())
            using (var repeats = new Clipboard())
            using (var simulatedRepeats = new Clipboard())
            {
                // Case by case, each of these gives no request: a key-up hotkey, a copy from
                // process 8 after a hotkey in process 7, and a copy made before the hotkey.
                keyUp.Hotkey(7, KeyState.Up).Copy(7, "a");
                otherProcess.Hotkey(7).Copy(8, "a");
                staleCopy.Copy(7, "a").Hotkey(7);
                // Three hotkey-and-copy rounds of the same text: the default LastSequence mode
                // yields 2 requests, SimulatedCopy mode yields 3.
                for (var i = 0; i < 3; i++)
                {
                    repeats.Hotkey(7).Copy(7, "a");
                    simulatedRepeats.Hotkey(7, mode: HotkeyMode.SimulatedCopy).Copy(7, "a");
                }

                Assert.Empty(keyUp.Requests);
                Assert.Empty(otherProcess.Requests);
                Assert.Empty(staleCopy.Requests);
                Assert.Equal(2, repeats.Requests.Count);
                Assert.Equal(3, simulatedRepeats.Requests.Count);
            }
        }

        [Fact]
        public void SequenceFilterAllowsOneTextPerCopyAndGroupsServiceHostCopies()
        {
            var filter = new ProcessSequenceCountFilter();
            var editor = new ProcessInfo("editor", "editor.exe", null, "Editor");
            var serviceHost = new ProcessInfo("svchost", "svchost.exe", null, "Host");
            var allowed = new List<bool>();
            // Feeds the filter a process and its clipboard sequence number and records whether
            // translation is allowed. When asked, it then signals received text and records the
            // answer again.
            void Update(ProcessInfo process, int sequence, bool receiveText = false)
            {
                filter.UpdateProcessCount(process, sequence);
                allowed.Add(filter.IsTranslationAllowed());
                if (receiveText)
                {
                    filter.TextReceived();
                    allowed.Add(filter.IsTranslationAllowed());
                }
            }

            // Expected trace: editor sequence 1 is allowed, refused once text arrives, and refused
            // again on the same sequence; sequence 2 is allowed. Service host sequence 3 is
            // allowed until text arrives, 4 and 5 are refused, and 6 is allowed again.
            Update(editor, 1, true);
            Update(editor, 1);
            Update(editor, 2);
            Update(serviceHost, 3, true);
            Update(serviceHost, 4);
            Update(serviceHost, 5);
            Update(serviceHost, 6);

            Assert.Equal(new[] { true, false, false, true, true, false, false, false, true }, allowed);
        }

        /// <summary>
        /// Browser fake that records every evaluated or executed script, keeps registered objects
        /// by name, and lets the test raise status changes.
        /// </summary>
        private sealed class TestBrowser : IBrowserOwner
        {
            public event EventHandler<BrowserStatusChangedEventArgs> BrowserStatusChanged;

            public ConcurrentQueue<string> Scripts { get; } = new ConcurrentQueue<string>();
            public Dictionary<string, object> Registered { get; } = new Dictionary<string, object>();
            public object EvaluationResult { get; set; }

            public void RegisterJavaScriptRepository(string name, object obj, bool isAsync) => Registered[name] = obj;

            public Task<JavascriptResponse> EvaluateJavaScriptAsync(string script)
            {
                Scripts.Enqueue(script);
                // Every evaluation succeeds and returns whatever EvaluationResult holds at call
                // time.
                return Task.FromResult(new JavascriptResponse { Success = true, Result = EvaluationResult });
            }

            public Task ExecuteJavaScriptAsync(string script)
            {
                Scripts.Enqueue(script);
                return Task.CompletedTask;
            }

            /// <summary>
            /// Raises BrowserStatusChanged with the given activity; the bridge test shows scripts
            /// are held back while the browser is inactive.
            /// </summary>
            public void SetActive(bool isActive) => BrowserStatusChanged?.Invoke(this, new BrowserStatusChangedEventArgs(new BrowserStatus(isActive, false)));
        }

        /// <summary>
        /// A single fake for all the page-side callbacks the bridges need, recording each call as a
        /// short string in order.
        /// </summary>
        private sealed class TestPages : IDisplayContractPage, IDisplayExternalSites, IBrowserUI, ITranslationApplyCopyHandler, IPrivacyHandler
        {
            public List<string> Calls { get; } = new List<string>();
            public bool IsPrivacyOn { get; private set; }

            public void DisplayContractPageInBrowser() => Calls.Add("contract");
            public void ShowFeedbackSite() => Calls.Add("feedback");
            public void ShowPasswordForgottenPage() => Calls.Add("password");
            public void ShowProSite(string source = null) => Calls.Add("pro");
            public void ShowCustomShortcutHelp() => Calls.Add("shortcut");
            public void Refresh() => Calls.Add("refresh");
            public void Paste(TranslatedText translatedText) => Calls.Add($"paste {translatedText.Text} {translatedText.TargetLanguage}");
            public void CopyToClipboard(TranslatedText translatedText) => Calls.Add($"copy {translatedText.Text} {translatedText.TargetLanguage}");
            public bool GetIsPrivacyOn() => IsPrivacyOn;
            public void SetIsPrivacyOn(bool isPrivacyOn) => IsPrivacyOn = isPrivacyOn;
        }

        /// <summary>
        /// Prefix of every page function call that the bridge scripts.
        /// </summary>
        private const string page = "window.windowsDesktopInterface.";

        [Fact]
        public async Task TranslatorBridgeTalksToThePageAndThePageBack()
        {
            using (var folder = new TempFolder())
            {
                var login = CreateLogin(standIn, RepositoryTests.CreateDatabaseAndRepository(folder.File("settings.db")));
                await login.LoginAsync(new UserLogin("ann@example.test", Secure("ann-password")), true);
                var browser = new TestBrowser();
                var pages = new TestPages();
                var bridge = new TranslatorBridge(new TestAppInfo(), pages, pages, login) { TranslationApplyCopyHandler = pages };
                bridge.BindToBrowser(browser);

                // Set before the browser is active, so no script runs yet. The text is delivered
                // once the browser is active and initialized, with its quotes escaped.
                await bridge.SetSourceTextAsync("queued \"text\"");
                Assert.Empty(browser.Scripts);
                browser.SetActive(true);
                bridge.BrowserInitialized("{}");
                await RpcTests.WaitUntil(() => browser.Scripts.Contains(page + "setSourceText(\"queued \\\"text\\\"\");"));

                // The bridge registers itself under this name, and its first script binds that
                // object on the page.
                Assert.Same(bridge, browser.Registered["windowsDesktopClient"]);
                Assert.Contains("CefSharp.BindObjectAsync('windowsDesktopClient')", browser.Scripts.First());
                Assert.Contains(page + "setApplyButtonStatus(false);", browser.Scripts);

                // A refresh interval of zero makes this decorator refresh the page; the one-hour
                // one must not, so only one "refresh" call appears.
                var translator = new BrowserRefreshTranslatorDecorator(new Translator(bridge), TimeSpan.Zero) { BrowserUi = pages };
                var unrefreshed = new BrowserRefreshTranslatorDecorator(new Translator(bridge), TimeSpan.FromHours(1)) { BrowserUi = pages };
                // Lets time pass after the decorators are created, before the first translation
                // request.
                await Task.Delay(20);
                translator.SetTextToTranslate(new TranslationRequest(new ClipboardText(IntPtr.Zero, 1, "line 1\nline 2")));
                unrefreshed.SetTextToTranslate(new TranslationRequest(new ClipboardText(IntPtr.Zero, 1, "other")));
                // Both decorators end by focusing the apply button, so two focus scripts are
                // expected.
                await RpcTests.WaitUntil(() => browser.Scripts.Count(x => x == page + "setApplyButtonFocus();") == 2);
                // The newline in the source text appears escaped as \n in the script.
                Assert.Contains(page + "setSourceText(\"line 1\\nline 2\");", browser.Scripts);
                browser.EvaluationResult = "Zeile";
                // The translated text is what the page evaluation returns.
                Assert.Equal("Zeile", await translator.GetTranslatedTextAsync());

                // Apply and copy arrive from the page as JSON and reach the handler as paste and
                // copy, each with its text and target language.
                bridge.ApplyTranslatedText("{\"translatedText\":\"Hallo\",\"targetLang\":\"DE\"}");
                bridge.CopyTranslatedText("{\"translatedText\":\"Welt\",\"targetLang\":\"DE\"}");
                // A logout triggered by the page runs asynchronously, hence the wait.
                bridge.LogoutUser();
                await RpcTests.WaitUntil(() => login.CurrentUser == User.None);

                Assert.Equal(new[] { "refresh", "paste Hallo DE", "copy Welt DE" }, pages.Calls);
                // With the browser inactive, reading the target text returns null without sending
                // any script.
                browser.SetActive(false);
                var count = browser.Scripts.Count;
                Assert.Null(await bridge.GetTargetTextAsync());
                Assert.Equal(count, browser.Scripts.Count);
            }
        }

        [Fact]
        public void PrivacyBridgeReadsAndSetsPrivacyThroughItsHandler()
        {
            var browser = new TestBrowser();
            var pages = new TestPages();
            // The privacy bridge registers itself and forwards both get and set to its privacy
            // handler.
            var bridge = new PrivacyBridge(pages);
            bridge.BindToBrowser(browser);

            bridge.SetPrivacyOn(true);

            Assert.Same(bridge, browser.Registered["windowsPrivacyClient"]);
            Assert.True(pages.IsPrivacyOn);
            Assert.True(bridge.GetPrivacyOn());
        }

        [Fact]
        public void FileLoggerWritesItsLinesAndFallsBackWhenTheFolderCannotBeMade()
        {
            using (var folder = new TempFolder())
            {
                // A folder that the logger has to create itself.
                var logFolder = Path.Combine(folder.Path, "logs");
                using (var logger = new FileLogger(logFolder))
                {
                    logger.Info("started");
                    logger.Error("failed", new InvalidOperationException("boom"));
                    // The fatal entry carries the exception's data serialized as JSON.
                    logger.Fatal(new ExceptionWithData("crash", new { Code = 42 }), "fatal");
                }
                // A plain file named blocker makes the path beneath it impossible to create as a
                // folder. The logger still accepts messages and reports an empty LogDirectory.
                File.WriteAllText(folder.File("blocker"), string.Empty);
                using (var fallback = new FileLogger(Path.Combine(folder.File("blocker"), "logs")))
                {
                    fallback.Info("still logs");
                    Assert.Equal(string.Empty, fallback.LogDirectory);
                }

                // All three entries land in a single file, tagged INF, ERR and FTL, and the error
                // entry includes the exception's type and message.
                var text = File.ReadAllText(Directory.GetFiles(logFolder).Single());
                Assert.Contains("[INF] started", text);
                Assert.Contains("[ERR] failed", text);
                Assert.Contains("System.InvalidOperationException: boom", text);
                Assert.Contains("[FTL] fatal", text);
                Assert.Contains("[{\"Code\":42}]", text);
            }
        }

        [Fact]
        public async Task SentryLoggerSendsAFatalAndDropsASecondWithinThirtySeconds()
        {
            // The DSN points at the fixture's HTTP port, so reports land in ErrorReports.
            var dsn = $"http://public@127.0.0.1:{standIn.Server.HttpPort}/1";
            using (var logger = new SentryLogger(dsn))
            {
                // Two fatal reports in quick succession; only the first is expected to reach the
                // server.
                logger.Fatal(new InvalidOperationException("first crash"), "while testing");
                logger.Fatal(new InvalidOperationException("second crash"));
            }

            // Waits for the first report; by then the second is expected to have been dropped.
            await RpcTests.WaitUntil(() => standIn.Server.ErrorReports.Any(x => x.Contains("first crash")));
            Assert.DoesNotContain(standIn.Server.ErrorReports, x => x.Contains("second crash"));
        }

        private sealed class TestLogger : ILogger
        {
            public List<string> Lines { get; } = new List<string>();
            public bool Throws { get; set; }

            /// <summary>
            /// Records the line before throwing, so a throwing logger still shows every call it
            /// received.
            /// </summary>
            private void Add(string line)
            {
                Lines.Add(line);
                if (Throws)
                {
                    throw new IOException("disk full");
                }
            }

            public void Dispose() => Add("dispose");
            public void Error(string message, Exception exception = null) => Add("error " + message);
            public void Fatal(Exception exception, string message = null) => Add("fatal " + exception.Message);
            public void Info(string message) => Add("info " + message);
        }

        [Fact]
        public void CompositeLoggerReachesAllLoggersWhenOneThrows()
        {
            var throwing = new TestLogger { Throws = true };
            var second = new TestLogger();

            // A null entry in the list is tolerated, and the throwing logger's IOException does
            // not stop any call, Dispose included, from reaching the second logger.
            using (var logger = new CompositeLogger(throwing, null, second))
            {
                logger.Info("a");
                logger.Error("b");
                logger.Fatal(new Exception("c"));
            }

            var expected = new[] { "info a", "error b", "fatal c", "dispose" };
            Assert.Equal(expected, throwing.Lines);
            Assert.Equal(expected, second.Lines);
        }
    }
}
