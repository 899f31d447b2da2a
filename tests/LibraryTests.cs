/*
 * Tests the shared library pieces one by one: messaging between instances over a named pipe, the
 * single-instance mutex, the event aggregator, scheduler extensions, JSON values, retry delays,
 * URL building and certificate pinning. The class sits in a collection named after
 * ServicePointManager, so xunit does not run it in parallel with other classes of that collection;
 * the pinning test sets a process-wide validation callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Library;
using Library.Events;
using Library.Extensions;
using Library.InterProcessCommunication;
using Library.Json;
using Library.Scheduling;
using Library.Security;
using Library.Threading;
using Library.Url;
using Xunit;

namespace Tests
{
    [Collection(nameof(System.Net.ServicePointManager))]
    public class LibraryTests
    {
        public sealed class PipeMessage
        {
            public string Text { get; set; }
        }

        [Fact]
        public async Task IpcMessageReachesTheRunningInstance()
        {
            // The first client closes without a line or sends no JSON; the reader must go on.
            foreach (var firstLine in new[] { null, "{ no json" })
            {
                // A fresh pipe name per round keeps the two rounds and other test runs apart.
                var pipeName = "ipc-" + Guid.NewGuid().ToString("N");
                // Listening starts when ToTask subscribes, on a new thread; FirstAsync completes
                // with the first message that arrives.
                var received = new IpcFassade(pipeName).GetExternalMessagesAs<PipeMessage>(NewThreadScheduler.Default)
                    .FirstAsync().ToTask();
                // This client connects and leaves either silently or after one line of broken
                // JSON, before the real sender writes.
                using (var client = new IpcPipeFactory(pipeName).CreateClient())
                {
                    client.Connect(5000);
                    if (firstLine != null)
                    {
                        client.Write(Encoding.UTF8.GetBytes(firstLine + "\n"));
                    }
                }

                var sender = new IpcFassade(pipeName);
                // Retries up to 50 times, waiting at most 100 ms each, because the sender may
                // reach the pipe while the reader is between connections; the loop ends as soon as
                // the message has arrived.
                for (var attempt = 0; !received.IsCompleted && attempt < 50; attempt++)
                {
                    try
                    {
                        sender.WriteMessage(new PipeMessage { Text = "open main window" });
                    }
                    catch (Exception e) when (e is TimeoutException || e is System.IO.IOException)
                    {
                        // The reader has not opened its next pipe yet, or closed the one this client reached.
                    }
                    await Task.WhenAny(received, Task.Delay(100));
                }

                Assert.Equal("open main window", (await received).Text);
            }
        }

        /// <summary>
        /// Records which overridable hooks AppMutex calls, and in what order.
        /// </summary>
        private sealed class TestAppMutex : AppMutex
        {
            public TestAppMutex(string guid) : base(guid)
            {
            }

            public List<string> Calls { get; } = new List<string>();

            protected override void Shutdown() => Calls.Add(nameof(Shutdown));

            protected override void InitializeProgram() => Calls.Add(nameof(InitializeProgram));

            protected override void OnMutexFound() => Calls.Add(nameof(OnMutexFound));
        }

        [Fact]
        public void SecondInstanceFindsTheMutexAndShutsDown()
        {
            var guid = Guid.NewGuid().ToString();
            using (var first = new TestAppMutex(guid))
            {
                // The first owner of the mutex initializes the program and nothing else.
                first.InitializeProgramOrSendMessage();
                Assert.Equal(new[] { "InitializeProgram" }, first.Calls);

                var second = new TestAppMutex(guid);
                // The second instance runs on its own thread; Join waits until it has finished
                // before its calls are checked.
                var thread = new Thread(second.InitializeProgramOrSendMessage);
                thread.Start();
                thread.Join();

                // A second instance with the same guid finds the mutex and shuts down without
                // initializing.
                Assert.Equal(new[] { "OnMutexFound", "Shutdown" }, second.Calls);
            }
        }

        private class Message
        {
        }

        private sealed class SpecialMessage : Message
        {
        }

        [Fact]
        public void EventAggregatorDeliversMessagesByType()
        {
            var aggregator = new EventAggregator();
            var messages = new List<Message>();
            var texts = new List<string>();
            // Observe<Message> also receives derived types, so SpecialMessage arrives there but
            // not among the strings.
            aggregator.Observe<Message>().Subscribe(messages.Add);
            aggregator.Observe<string>().Subscribe(texts.Add);

            aggregator.Publish(new SpecialMessage());
            aggregator.Publish("text");
            // A null publish reaches neither subscriber.
            aggregator.Publish(null);

            Assert.IsType<SpecialMessage>(Assert.Single(messages));
            Assert.Equal(new[] { "text" }, texts);

            // After Dispose, publishing throws ObjectDisposedException.
            aggregator.Dispose();
            Assert.Throws<ObjectDisposedException>(() => aggregator.Publish("late"));
        }

        [Fact]
        public void CreatedSubjectIgnoresCompletionAndErrorsOfOneProducer()
        {
            var aggregator = new EventAggregator();
            var texts = new List<string>();
            aggregator.Observe<string>().Subscribe(texts.Add);
            // Values sent through the subject reach Observe subscribers; its OnError and
            // OnCompleted don't end their stream, so the later publish still arrives.
            var subject = aggregator.CreateSubject<string>();

            subject.OnNext("first");
            subject.OnError(new InvalidOperationException());
            subject.OnCompleted();
            aggregator.Publish("second");

            Assert.Equal(new[] { "first", "second" }, texts);
        }

        [Fact]
        public void SchedulerExtensionsRunActionsAtTheirDueTime()
        {
            // HistoricalScheduler moves only on AdvanceBy, which makes the due times
            // deterministic.
            var scheduler = new HistoricalScheduler();
            var calls = new List<string>();

            scheduler.Schedule(() => calls.Add("later"), TimeSpan.FromSeconds(5));
            scheduler.Schedule(() => calls.Add("now"));
            scheduler.ScheduleAsync(() =>
            {
                calls.Add("async");
                return Task.CompletedTask;
            }, TimeSpan.FromSeconds(2));

            // After one second only the immediate action has run; advancing five more seconds runs
            // the others by due time, async at two and later at five.
            scheduler.AdvanceBy(TimeSpan.FromSeconds(1));
            Assert.Equal(new[] { "now" }, calls);
            scheduler.AdvanceBy(TimeSpan.FromSeconds(5));
            Assert.Equal(new[] { "now", "async", "later" }, calls);
            // A null action is rejected immediately, before any time passes.
            Assert.Throws<ArgumentNullException>(() => SchedulerExtensions.Schedule(scheduler, null));
        }

        [Fact]
        public void JsonParserGivesANumberAsTheAskedType()
        {
            Assert.Equal(5, new JsonParser("{\"count\": 5}").GetValue<int>("count"));
        }

        [Fact]
        public void RetryStrategiesGrowTheirDelayAndReset()
        {
            var exponential = new ExponentialRetryStrategy(TimeSpan.FromSeconds(1));
            var linear = new LinearRetryStrategy(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(2));

            // Exponential doubles from the start delay, 1, 2 and 4 seconds; linear adds the second
            // argument each step, 1, 3 and 5 seconds.
            Assert.Equal(new[] { 1.0, 2.0, 4.0 }, new[] { exponential.NextDelay(), exponential.NextDelay(), exponential.NextDelay() }.Select(x => x.TotalSeconds));
            Assert.Equal(new[] { 1.0, 3.0, 5.0 }, new[] { linear.NextDelay(), linear.NextDelay(), linear.NextDelay() }.Select(x => x.TotalSeconds));

            // Reset starts the sequence over at the initial delay.
            exponential.Reset();
            Assert.Equal(TimeSpan.FromSeconds(1), exponential.NextDelay());
        }

        private sealed class PageQuery : UrlQuery
        {
            public PageQuery(string name, string value)
            {
                AddParameter(name, value);
            }
        }

        [Fact]
        public void UrlAppendsQueriesAndSubPaths()
        {
            var root = new Url("https://example.test/api/");

            // Query values are form encoded: a space becomes + and & becomes %26.
            var url = root.AppendQuery(new PageQuery("lang", "de")).AppendQuery(new PageQuery("q", "a b&c"));
            Assert.Equal("https://example.test/api/?lang=de&q=a+b%26c", url.FullPathWithQuery);

            // Appending an existing key replaces its value where it stands, keeping the parameter
            // order.
            var overridden = url.AppendQuery(new PageQuery("lang", "fr"));
            Assert.Equal("https://example.test/api/?lang=fr&q=a+b%26c", overridden.FullPathWithQuery);

            // The root's trailing slash and the leading slash of /v1 join as api/v1, and the query
            // is kept; without a trailing slash on the base, one slash is kept as well.
            Assert.Equal("https://example.test/api/v1?lang=de&q=a+b%26c", url.AppendSubPath("/v1").FullPathWithQuery);
            Assert.Equal("https://example.test/api/v1/x", new Url("https://example.test/api/v1").AppendSubPath("/x").FullPathWithQuery);
            // The appends returned new Url values and left the root unchanged.
            Assert.Equal("https://example.test/api/", root.FullPathWithQuery);
        }

        private sealed class FixedTime : ITimeSource
        {
            public DateTime Now { get; set; }
        }

        /// <summary>
        /// Each call makes a new RSA key, so two certificates from here never share a public key
        /// even with equal validity.
        /// </summary>
        private static X509Certificate2 CreateCertificate(DateTime notBefore, DateTime notAfter)
        {
            using (var key = RSA.Create(2048))
            {
                var request = new CertificateRequest("CN=pinned.test", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                return request.CreateSelfSigned(notBefore, notAfter);
            }
        }

        [Fact]
        public void PinnerAcceptsOnlyAPinnedKeyInsideItsValidity()
        {
            var certificate = CreateCertificate(new DateTime(2026, 1, 1), new DateTime(2027, 1, 1));
            var time = new FixedTime { Now = new DateTime(2026, 6, 1) };
            // Pins the certificate's public key and judges validity against the settable FixedTime
            // clock.
            var pinner = new CertificatePinner(time, certificate.GetPublicKey());

            Assert.True(pinner.IsValidPinnedCertificate(certificate));
            Assert.False(pinner.IsValidPinnedCertificate(null));
            // Same validity but a different key is rejected.
            Assert.False(pinner.IsValidPinnedCertificate(CreateCertificate(new DateTime(2026, 1, 1), new DateTime(2027, 1, 1))));

            // Past the certificate's end the pinned key alone is no longer enough.
            time.Now = new DateTime(2027, 6, 1);
            Assert.False(pinner.IsValidPinnedCertificate(certificate));
        }

        [Fact]
        public void PinningValidatesServerCertificates()
        {
            // Valid from a day before to a day after the current UTC time, so the pinning callback
            // accepts it without a fake clock.
            var certificate = CreateCertificate(DateTime.UtcNow.AddDays(-1), DateTime.UtcNow.AddDays(1));
            // Enabling pinning installs the process-wide callback read next.
            SecurityProtocolManager.Create(certificate.GetPublicKey()).EnableCertificatePinning();
#pragma warning disable SYSLIB0014
            var callback = ServicePointManager.ServerCertificateValidationCallback;
#pragma warning restore SYSLIB0014

            // For the pinned certificate a name mismatch is tolerated, while chain errors make
            // validation fail.
            Assert.True(callback(this, certificate, null, SslPolicyErrors.None));
            Assert.True(callback(this, certificate, null, SslPolicyErrors.RemoteCertificateNameMismatch));
            Assert.False(callback(this, certificate, null, SslPolicyErrors.RemoteCertificateChainErrors));
        }
    }
}
