/*
 * Exercises the RPC client layer against a shared fixture whose server exposes HTTP and gRPC roots
 * and records what clients send to it. Network tests build clients from the fixture's roots, run a
 * whole sequence of calls, then assert on both the returned values and the server's records. Two
 * tests start their own short-lived Kestrel host on a free loopback port instead. The remaining
 * tests feed mappers, URL queries and error responses fixed inputs and compare the outputs.
 * WaitUntil is also used by the service tests for effects that arrive asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reactive.Concurrency;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using DeepL.PB.DocumentTranslation;
using Domain.DocumentTranslation;
using Domain.Statistics;
using Library;
using Library.Url;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using RPC.Account;
using RPC.Common;
using RPC.Common.Json;
using RPC.Contracts.Data;
using RPC.Contracts.Exceptions;
using RPC.Document;
using RPC.Extensions;
using RPC.General;
using RPC.Logging;
using RPC.Statistics;
using Xunit;
using AccountLogin = RPC.Account.Login;
using DocumentType = Domain.DocumentTranslation.DocumentType;
using Status = Domain.DocumentTranslation.Status;

namespace Tests
{
    /// <summary>
    /// xUnit does not run classes of the same named collection in parallel. The certificate test
    /// changes the process-wide ServicePointManager callback, so the change cannot leak into a
    /// concurrently running test of another class placed in this collection.
    /// </summary>
    [Collection(nameof(ServicePointManager))]
    public class RpcTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// xUnit creates one fixture for the class and shares it across all its tests, so server
        /// records such as SentStatistics accumulate across tests. Assertions therefore filter them
        /// by a fresh user id.
        /// </summary>
        private readonly StandIn standIn;

        public RpcTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        /// <summary>
        /// Serves both as the JSON-RPC request URL and as the argument given to TestCookieFactory
        /// for each handler.
        /// </summary>
        private string Root => standIn.Server.HttpRoot;

        /// <summary>
        /// Each call builds a new handler over a new cookie factory, so a test that calls this does
        /// not reuse another test's handler.
        /// </summary>
        private HttpRequestHandler CreateHandler() => new HttpRequestHandler(new TestCookieFactory(Root), new TestAppInfo());

        internal static DocumentTranslate CreateDocumentTranslate(StandIn standIn)
        {
            // Uses a real TimeSource and an empty metadata dictionary, and points the channel at
            // the fixture's gRPC root.
            return new DocumentTranslate(new TimeSource(), new MetadataProvider(new Dictionary<string, string>()), new ChannelFactory(), new Url(standIn.Server.GrpcRoot));
        }

        /// <summary>
        /// Polls up to 200 times with 50 ms pauses (200 × 50 ms, about 10 s) and stops early once
        /// the condition holds. The final Assert.True evaluates the condition again, so a timeout
        /// fails the test instead of returning silently.
        /// </summary>
        internal static async Task WaitUntil(Func<bool> condition)
        {
            for (var i = 0; i < 200 && !condition(); i++)
            {
                await Task.Delay(50);
            }
            Assert.True(condition());
        }

        [Fact]
        public async Task AccountLogsInReadsItsDataAndLogsOut()
        {
            var handler = CreateHandler();
            var loggedOut = 0;
            // Counts LoggedOut events to show that a failed login leaves the count at 0 and only
            // the explicit logout raises it, once.
            handler.LoggedOut += (sender, e) => loggedOut++;
            var login = new AccountLogin(new Url(Root), handler);
            var accountData = new GetAccountData(new Url(Root), handler);

            var account = await login.LoginAsync(new JsonRpcQuery(), new LoginData("ann@example.test", "ann-password", true));

            Assert.Equal((1, "Ann Example"), (account.Id, account.Name));
            // The token returned by login is expected to equal the session cookie value the
            // handler stored.
            Assert.Equal(account.Token, handler.GetSessionCookie()?.Value);
            Assert.Equal("ann@example.test", (await accountData.GetAccountDataAsync(new JsonRpcQuery(), account.Token)).EMail);
            // A wrong password for the same email throws LoginException and raises no LoggedOut
            // event.
            await Assert.ThrowsAsync<LoginException>(() => login.LoginAsync(new JsonRpcQuery(), new LoginData("ann@example.test", "wrong", false)));
            Assert.Equal(0, loggedOut);

            await login.LogoutAsync(new JsonRpcQuery(), account.Token);

            // After logout the handler holds no session cookie, the old token is refused for
            // account data, and a second logout with it throws.
            Assert.Null(handler.GetSessionCookie());
            Assert.Equal(1, loggedOut);
            await Assert.ThrowsAsync<GetAccountDataException>(() => accountData.GetAccountDataAsync(new JsonRpcQuery(), account.Token));
            await Assert.ThrowsAsync<LogoutException>(() => login.LogoutAsync(new JsonRpcQuery(), account.Token));
        }

        [Fact]
        public async Task AvailableLanguagesComeFromTheServer()
        {
            var configuration = await new ConfigurationProvider(new Url(Root), CreateHandler()).GetConfigurationAsync();

            Assert.Contains("de", configuration.AvailableLanguages);
            // Port 1 on loopback is an address this test expects to fail; the failure must surface
            // as ConfigurationException.
            await Assert.ThrowsAsync<ConfigurationException>(() => new ConfigurationProvider(new Url("http://127.0.0.1:1/"), CreateHandler()).GetConfigurationAsync());
        }

        [Fact]
        public async Task DocumentIsUploadedTranslatedDownloadedAndCancelled()
        {
            using (var translate = CreateDocumentTranslate(standIn))
            {
                // A deterministic byte pattern lets the downloaded stream be compared byte for
                // byte with the upload.
                var content = Enumerable.Range(0, 150000).Select(i => (byte)(i % 251)).ToArray();
                // Quotas are read before and after so the test can show the upload consumed one
                // document and some characters.
                var before = await translate.GetQuotas();

                var key = await translate.UploadAsync(DocumentType.Docx, new CultureInfo("de"), new MemoryStream(content));
                var statuses = new List<Status>();
                // Three status polls in a row; the fixture's server is expected to answer Queued,
                // Translating, then Done, in that order.
                for (var i = 0; i < 3; i++)
                {
                    statuses.Add((await translate.GetStatusAsync(key)).Status);
                }
                var downloaded = new MemoryStream();
                await translate.DownloadFileAsync(key, downloaded);
                var after = await translate.GetQuotas();
                // Cancel comes after the download, so the final status check reports
                // NoDocumentStored for the key.
                await translate.CancelAsync(key);

                Assert.Equal(new[] { Status.Queued, Status.Translating, Status.Done }, statuses);
                Assert.Equal(content, downloaded.ToArray());
                Assert.Equal(before.DocumentQuota.Count + 1, after.DocumentQuota.Count);
                Assert.True(after.CharacterQuota.Count > before.CharacterQuota.Count);
                Assert.True(after.BillingPeriod.Start < after.BillingPeriod.End);
                Assert.Equal(DocumentErrorKind.NoDocumentStored, (await translate.GetStatusAsync(key)).ErrorKind);
            }
        }

        [Fact]
        public async Task StatisticsAreSentOverGrpcAndJsonRpc()
        {
            // A fresh Guid marks this test's statistic within the shared server records.
            var userId = Guid.NewGuid();
            var statistic = new ClosedStatistic
            {
                UserId = userId,
                Process = "editor.exe",
                ClientInformation = new ClientInformation
                {
                    InterfaceLanguage = new CultureInfo("de"),
                    VersionInformation = new VersionInformation { AppVersion = new Version(1, 4, 10), OSVersion = "Linux" }
                }
            };
            // Sending is scheduled on the task pool, so the test waits for the server record
            // inside the using block, before the sender is disposed.
            using (var sender = new StatisticSender(new TimeSource(), new MetadataProvider(new Dictionary<string, string>()), new ChannelFactory(),
                       new Url(standIn.Server.GrpcRoot), TaskPoolScheduler.Default))
            {
                sender.SendStatistic(statistic);
                await WaitUntil(() => standIn.Server.SentStatistics.Any(x => x.Contains(userId.ToString())));
            }
            // A second statistic with the same user id is pushed over JSON-RPC and recorded in
            // PushedStatistics, so Single below still finds just the gRPC one.
            await new PushStatistics(CreateHandler(), new Url(Root).AppendQuery(new JsonRpcQuery())).WinAppPushStatisticsAsync(new CopyStatistic { UserId = userId });

            // The gRPC record is JSON text. A closed statistic is expected as
            // EVENT_ID_CLOSED_FAST, with its process under closedFastData and the culture and
            // version flattened into clientInfos, e.g. Version(1, 4, 10) as "1.4.10".
            var sent = JObject.Parse(standIn.Server.SentStatistics.Single(x => x.Contains(userId.ToString())));
            Assert.Equal("EVENT_ID_CLOSED_FAST", (string)sent["eventId"]);
            Assert.Equal("editor.exe", (string)sent["closedFastData"]["process"]);
            Assert.Equal(("de", "1.4.10"), ((string)sent["clientInfos"]["interfaceLanguage"], (string)sent["clientInfos"]["appVersion"]));
            Assert.Contains(standIn.Server.PushedStatistics, x => x.Contains(userId.ToString()));
        }

        [Fact]
        public async Task LogFileIsUploadedAndAMissingFileGivesNoPath()
        {
            using (var folder = new TempFolder())
            {
                var file = folder.File("app.log");
                File.WriteAllText(file, "first line");
                // The upload URL is the JSON-RPC root with "upload" appended to it.
                var upload = new LogFileUpload(new Url(Root + "upload"), CreateHandler());

                // The returned path names the server's stored copy, which must hold the local
                // file's text.
                var path = await upload.UploadAsync(new LogFileUploadQuery(), file);

                Assert.Equal("first line", File.ReadAllText(path));
                // A missing local file yields an empty string rather than an exception.
                Assert.Equal(string.Empty, await upload.UploadAsync(new LogFileUploadQuery(), folder.File("missing.log")));
            }
        }

        [Fact]
        public void QueriesArePartOfTheUrl()
        {
            var root = new Url("https://example.test/jsonrpc");

            // Worked examples: JsonRpcQuery alone adds request_type=jsonrpc. The upload query then
            // appends source_lang=auto and the target language. The download query escapes its
            // values, so "k+1" becomes k%2b1 and the space in "a b.docx" becomes "+".
            Assert.Equal("https://example.test/jsonrpc?request_type=jsonrpc", root.AppendQuery(new JsonRpcQuery()).FullPathWithQuery);
            Assert.Equal("https://example.test/jsonrpc?request_type=jsonrpc&source_lang=auto&target_lang=de",
                root.AppendQuery(new DocumentUploadUrlQuery("de")).FullPathWithQuery);
            Assert.Equal("https://example.test/jsonrpc?request_type=jsonrpc&dl=1&id=7&key=k%2b1&name=a+b.docx",
                root.AppendQuery(new DocumentDownloadUrlQuery("7", "k+1", "a b.docx")).FullPathWithQuery);
        }

        [Fact]
        public async Task HandlerConsultsTheServicePointCertificateCallback()
        {
            using (var key = RSA.Create(2048))
            {
                var request = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(1));
                var builder = WebApplication.CreateSlimBuilder();
                // Port 0 lets the OS pick a free port. The PFX round trip hands Kestrel the
                // certificate together with its private key.
                builder.WebHost.ConfigureKestrel(options => options.Listen(IPAddress.Loopback, 0, listen => listen.UseHttps(
                    X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null))));
                using (var app = builder.Build())
                {
                    // A fixed JSON-RPC reply, so the only thing that varies between the two calls
                    // is certificate validation.
                    app.MapPost("/", () => "{\"jsonrpc\":\"2.0\",\"result\":{\"availableLanguages\":[\"de\"]}}");
                    await app.StartAsync();
                    // Reads back the address actually bound for port 0.
                    var root = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
                    var provider = new ConfigurationProvider(new Url(root), new HttpRequestHandler(new TestCookieFactory(root), new TestAppInfo()));

                    // With no callback set, the untrusted certificate makes the call fail as
                    // ConfigurationException.
                    await Assert.ThrowsAsync<ConfigurationException>(() => provider.GetConfigurationAsync());
#pragma warning disable SYSLIB0014
                    // Accepts exactly this certificate by comparing public keys; the handler is
                    // expected to consult this process-wide callback.
                    ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, errors) => cert.GetPublicKeyString() == certificate.GetPublicKeyString();
                    try
                    {
                        Assert.Equal(new[] { "de" }, (await provider.GetConfigurationAsync()).AvailableLanguages);
                    }
                    finally
                    {
                        // Reset in finally so a failed assertion does not leave the callback set
                        // for later tests.
                        ServicePointManager.ServerCertificateValidationCallback = null;
                    }
#pragma warning restore SYSLIB0014
                    await app.StopAsync();
                }
            }
        }

        [Fact]
        public async Task EachRequestCarriesOnlyItsOwnAuthorization()
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.WebHost.ConfigureKestrel(options => options.Listen(IPAddress.Loopback, 0));
            using (var app = builder.Build())
            {
                // The endpoint echoes the request's Authorization header, which is empty when none
                // was sent.
                app.MapPost("/", (Microsoft.AspNetCore.Http.HttpContext context) => context.Request.Headers.Authorization.ToString());
                await app.StartAsync();
                var root = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
                var handler = CreateHandler();

                Assert.Equal("Bearer first", await handler.SendJsonRequestAsync(new Request(new Url(root, new Authentication("Bearer", "first")), "Ping")));
                // The same handler sends this second request without authentication, so it must
                // carry no header; a header left over from the first request would show up here.
                Assert.Equal("", await handler.SendJsonRequestAsync(new Request(new Url(root), "Ping")));
                await app.StopAsync();
            }
        }

        [Theory]
        [InlineData("\"Wrong password\"", "Wrong password")]
        [InlineData("\"[\\\"first\\\", \\\"second\\\"]\"", "first|second")]
        [InlineData("\"{\\\"email\\\": [\\\"is taken\\\"]}\"", "email: is taken")]
        [InlineData("[\"first\", \"second\"]", "first|second")]
        [InlineData("{\"email\": [\"is taken\", \"is too long\"], \"name\": [\"is empty\"]}", "email: is taken|email: is too long|name: is empty")]
        public void ErrorMessagesOfEachShapeBecomeLines(string message, string lines)
        {
            // Each case puts a different message shape into the error: a plain string, a string
            // holding a JSON array or object, a bare array, or an object of field arrays. Each
            // shape becomes one line per message, with field messages written as "name: text".
            var response = Response<object>.Deserialize("{\"jsonrpc\":\"2.0\",\"error\":{\"code\":1,\"message\":" + message + ",\"data\":\"x\"},\"id\":null}");

            Assert.Equal(lines.Split('|'), response.Error.Messages);
            var error = Assert.Throws<JsonRpcResponseException>(() => response.ThrowIfErrorReceived());
            // The exception message joins the lines with newlines and ends with the error data,
            // here "x", after "Details : ".
            Assert.Equal(string.Join(Environment.NewLine, lines.Split('|').Append("Details : x")), error.Message);
        }

        [Fact]
        public void ServerStatusesMapToDocumentStatuses()
        {
            var mapper = new DocumentStatusMapper();
            // Local builders for the unfinished and failed status variants the mapper reads.
            TranslationStatus Unfinished(UnfinishedTranslationStatusCode code, int seconds) =>
                new TranslationStatus { UnfinishedTranslationStatus = new UnfinishedTranslationStatus { StatusCode = code, EstimatedRemainingDurationSeconds = seconds } };
            TranslationStatus Failed(TranslationErrorCode code) =>
                new TranslationStatus { FailedTranslationStatus = new FailedTranslationStatus { ErrorCode = code, ErrorMessage = "message", LocalizedErrorMessage = "Meldung" } };

            var translating = mapper.Map(Unfinished(UnfinishedTranslationStatusCode.Translating, 90));
            var failed = mapper.Map(Failed(TranslationErrorCode.LanguagesEqual));

            // 90 seconds maps to 1.5 minutes, while zero seconds maps to no estimate at all.
            Assert.Equal((Status.Translating, TimeSpan.FromMinutes(1.5)), (translating.Status, translating.EstimatedRemainingTime));
            Assert.Null(mapper.Map(Unfinished(UnfinishedTranslationStatusCode.Translating, 0)).EstimatedRemainingTime);
            Assert.Equal(Status.Queued, mapper.Map(Unfinished(UnfinishedTranslationStatusCode.Queued, 5)).Status);
            // A status with none of its variants set counts as Queued.
            Assert.Equal(Status.Queued, mapper.Map(new TranslationStatus()).Status);
            Assert.Equal(Status.Done, mapper.Map(new TranslationStatus { SuccessfulTranslationStatus = new SuccessfulTranslationStatus() }).Status);
            Assert.Equal((Status.Error, DocumentErrorKind.SourceAndTargetLanguagesEqual, "message", "Meldung"),
                (failed.Status, failed.ErrorKind, failed.ErrorMessage, failed.LocalizedErrorMessage));
            // An error code with no specific kind falls back to Unknown.
            Assert.Equal(DocumentErrorKind.Unknown, mapper.Map(Failed(TranslationErrorCode.TooManyErrors)).ErrorKind);
        }

        [Fact]
        public void QuotasAreMappedAndAbsentOnesStayNull()
        {
            var start = new DateTime(2026, 12, 1, 0, 0, 0, DateTimeKind.Utc);
            var response = new GetQuotaInfoResponse
            {
                BillingPeriodStart = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTime(start),
                BillingPeriodEnd = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTime(start.AddMonths(1))
            };

            // Maps once with no quota messages set, then again after a document quota is added to
            // the same response object.
            var withoutQuotas = new QuotasMapper().Map(response);
            response.DocumentQuota = new DocumentQuota { AccountDocumentLimit = 10, AccountDocumentCount = 3 };
            var withDocumentQuota = new QuotasMapper().Map(response);

            // Billing start comes back as the same UTC instant. Absent quota messages stay null
            // rather than being filled with zeros.
            Assert.Equal((new DateTimeOffset(start), (Quota)null, (Quota)null),
                (withoutQuotas.BillingPeriod.Start, withoutQuotas.DocumentQuota, withoutQuotas.CharacterQuota));
            Assert.Equal((10L, 3L), (withDocumentQuota.DocumentQuota.Limit, withDocumentQuota.DocumentQuota.Count));
        }

        [Fact]
        public void LanguagesAndFileTypesMapToTheWire()
        {
            var languages = new LanguageMapper();
            var types = DocumentTypeMapperFactory.CreateMapper();

            Assert.Equal(TranslationLanguage.EnGb, languages.Map(new CultureInfo("en-GB")));
            // A regional culture with no wire value of its own falls back to its language, so
            // de-AT maps to De. A language with no mapping at all throws.
            Assert.Equal(TranslationLanguage.De, languages.Map(new CultureInfo("de-AT")));
            Assert.Throws<InvalidOperationException>(() => languages.Map(new CultureInfo("sv")));
            // File type comes from the extension regardless of case; an unsupported extension
            // throws.
            Assert.Equal(DocumentType.Docx, types.Map(new FileInfo("Report.DOCX")));
            Assert.Equal(DocumentType.Txt, types.Map(new FileInfo("notes.txt")));
            Assert.Throws<InvalidOperationException>(() => types.Map(new FileInfo("scan.pdf")));
        }

        /// <summary>
        /// A subclass the mapper does not know, used to show that mapping goes by exact runtime
        /// type and does not fall back to a base mapping.
        /// </summary>
        private sealed class UnmappedStatistic : Statistic
        {
        }

        [Fact]
        public void StatisticsMapByTheirRuntimeTypeAndUnmappedOnesGiveNull()
        {
            var mapper = new StatisticMapper();

            // Manual open mode is expected on the wire as opened from the app icon, and the 1.5 s
            // shortcut time as 1500 milliseconds.
            var opened = mapper.Map(new OpenedStatistic { Mode = OpenMode.Manual, Process = "editor.exe", ShortcutTime = TimeSpan.FromSeconds(1.5) });

            Assert.Equal(DeepL.Pb.Analytics.Windows.EventID.Opened, opened.EventId);
            Assert.Equal((DeepL.Pb.Analytics.Windows.OpenedEventFrom.AppIcon, "editor.exe", 1500), (opened.OpenedData.From, opened.OpenedData.Process, opened.OpenedData.ShortcutTime));
            Assert.Equal(DeepL.Pb.Analytics.Windows.EventID.Start, mapper.Map(new AppStartedStatistic()).EventId);
            // Both the base Statistic and the unknown subclass map to null.
            Assert.Null(mapper.Map(new Statistic()));
            Assert.Null(mapper.Map(new UnmappedStatistic()));
        }
    }
}
