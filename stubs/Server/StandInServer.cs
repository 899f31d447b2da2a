// Plain stand-in for the translation and sign-in backend, on loopback only: JSON-RPC over HTTP
// (Login, Logout, GetAccountData, GetConfiguration, WinAppPushStatistics), a log file upload, an
// error-report endpoint, and the gRPC document translation and statistics services. Accounts, languages and quotas come from
// data.json. It does no real translation and knows no real accounts.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using Grpc.Core;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Server
{
    public sealed class StandInServer : IDisposable
    {
        private const string loopback = "127.0.0.1";
        private readonly WebApplication web;
        private readonly Grpc.Core.Server grpc;

        public StandInServer(string dataFile, string uploadFolder, int httpPort = 0, int grpcPort = 0)
        {
            var data = JsonConvert.DeserializeObject<StandInData>(File.ReadAllText(dataFile));
            Directory.CreateDirectory(uploadFolder);
            var jsonRpc = new JsonRpcEndpoint(data, PushedStatistics);

            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://{loopback}:{httpPort}");
            web = builder.Build();
            web.MapPost("/upload", context => LogUpload.StoreAsync(context, uploadFolder));
            web.MapPost("/api/{project}/{**kind}", context => ErrorReport.RecordAsync(context, ErrorReports));
            web.MapPost("/{**path}", jsonRpc.HandleAsync);

            grpc = new Grpc.Core.Server
            {
                Services =
                {
                    DeepL.PB.DocumentTranslation.DocumentTranslationService.BindService(new DocumentTranslationStandIn(data)),
                    DeepL.Pb.Analytics.Windows.StatisticsService.BindService(new StatisticsStandIn(SentStatistics))
                },
                Ports = { new ServerPort(loopback, grpcPort, ServerCredentials.Insecure) }
            };
        }

        public int HttpPort { get; private set; }
        public int GrpcPort { get; private set; }
        public string HttpRoot => $"http://{loopback}:{HttpPort}/";
        public string GrpcRoot => $"http://{loopback}:{GrpcPort}/";

        /// <summary>
        /// The statistics pushed over JSON-RPC, as the JSON they came in.
        /// </summary>
        public ConcurrentQueue<string> PushedStatistics { get; } = new ConcurrentQueue<string>();

        /// <summary>
        /// The statistics sent over gRPC, in protobuf's JSON form.
        /// </summary>
        public ConcurrentQueue<string> SentStatistics { get; } = new ConcurrentQueue<string>();

        /// <summary>
        /// The error reports that came in, as their (unzipped) text.
        /// </summary>
        public ConcurrentQueue<string> ErrorReports { get; } = new ConcurrentQueue<string>();

        public void Start()
        {
            web.StartAsync().GetAwaiter().GetResult();
            var address = web.Services.GetRequiredService<Microsoft.AspNetCore.Hosting.Server.IServer>()
                .Features.Get<IServerAddressesFeature>().Addresses.First();
            HttpPort = new Uri(address).Port;
            grpc.Start();
            GrpcPort = grpc.Ports.First().BoundPort;
        }

        /// <summary>
        /// Blocks until the process is told to stop (Ctrl+C or SIGTERM).
        /// </summary>
        public void WaitForShutdown() => web.WaitForShutdown();

        public void Dispose()
        {
            grpc.ShutdownAsync().GetAwaiter().GetResult();
            web.StopAsync().GetAwaiter().GetResult();
        }
    }

    internal sealed class StandInData
    {
        public string SessionCookieName { get; set; }
        public Account[] Accounts { get; set; }
        public string[] AvailableLanguages { get; set; }
        public QuotaLimits Quotas { get; set; }

        internal sealed class Account
        {
            public int Id { get; set; }
            public string EMail { get; set; }
            public string Name { get; set; }
            public string Password { get; set; }
        }

        internal sealed class QuotaLimits
        {
            public long DocumentLimit { get; set; }
            public long CharacterLimit { get; set; }
        }
    }

    /// <summary>
    /// Stores an uploaded log file and answers with its count, size and path.
    /// </summary>
    internal static class LogUpload
    {
        public static async System.Threading.Tasks.Task StoreAsync(HttpContext context, string uploadFolder)
        {
            var form = await context.Request.ReadFormAsync();
            long size = 0;
            string path = null;
            foreach (var file in form.Files)
            {
                path = Path.Combine(uploadFolder, Guid.NewGuid().ToString("N") + "-" + Path.GetFileName(file.FileName));
                using (var stream = File.Create(path))
                {
                    await file.CopyToAsync(stream);
                }
                size += file.Length;
            }
            var reply = new { jsonrpc = "2.0", result = new { count = form.Files.Count, size, filepath = path }, id = (int?)null };
            await context.Response.WriteAsync(JsonConvert.SerializeObject(reply));
        }
    }

    /// <summary>
    /// Records an error report as an error-reporting SDK posts it, and answers with its id.
    /// </summary>
    internal static class ErrorReport
    {
        public static async System.Threading.Tasks.Task RecordAsync(HttpContext context, ConcurrentQueue<string> reports)
        {
            var body = context.Request.Headers.ContentEncoding == "gzip"
                ? new System.IO.Compression.GZipStream(context.Request.Body, System.IO.Compression.CompressionMode.Decompress)
                : context.Request.Body;
            using (var reader = new StreamReader(body))
            {
                reports.Enqueue(await reader.ReadToEndAsync());
            }
            await context.Response.WriteAsync(JsonConvert.SerializeObject(new { id = Guid.NewGuid().ToString("N") }));
        }
    }
}
