/*
 * Sends and receives single JSON messages between processes over a local named pipe, with one
 * connection per message. A writer opens a client pipe, connects within 100 ms, writes one line
 * and closes the pipe. A listener runs in a loop on a long-running scheduler thread: it creates a
 * server pipe, waits for a client, reads one line and pushes the deserialized message into a
 * subject. Both sides share the pipe name and the JSON line format of the reader/writer factory.
 */
using System;
using System.IO.Pipes;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Newtonsoft.Json;

namespace Library.InterProcessCommunication
{
    public sealed class IpcFassade
    {
        /// <summary>
        /// Connect gives up after this many milliseconds, so WriteMessage throws instead of
        /// blocking when no listener is waiting.
        /// </summary>
        private static readonly int timeoutInMs = 100;

        private readonly IpcPipeFactory pipeFactory;
        private readonly IpcReaderWriterFactory readerWriterFactory;

        /// <summary>
        /// Uses the shared name constant as the pipe name, so a sender and a listener built this
        /// way meet on the same pipe.
        /// </summary>
        public IpcFassade()
            : this(Constants.DeepL)
        {
        }

        public IpcFassade(string pipeName)
        {
            pipeName = pipeName ?? throw new ArgumentNullException(nameof(pipeName));

            pipeFactory = new IpcPipeFactory(pipeName);
            readerWriterFactory = new IpcReaderWriterFactory();
        }

        /// <summary>
        /// Each call uses a fresh connection, and the listener reads one line per connection, so
        /// one WriteMessage call matches at most one OnNext.
        /// </summary>
        public void WriteMessage<T>(T message)
        {
            using (var pipe = pipeFactory.CreateClient())
            {
                pipe.Connect(timeoutInMs);
                using (var writer = readerWriterFactory.CreateWriter(pipe))
                {
                    writer.Write(message);
                }
            }
        }

        public IObservable<T> GetExternalMessagesAs<T>(IScheduler scheduler)
        {
            var subject = new Subject<T>();
            // The loop runs on a dedicated thread because WaitForConnection blocks. Disposal is
            // checked only between connections, so it takes effect after the next client connects
            // or the current one finishes.
            var scheduling = Scheduler.ScheduleLongRunning(scheduler.AsLongRunning(), cancelable =>
            {
                while (!cancelable.IsDisposed)
                {
                    // A new server instance on each pass frees the pipe for the next client once
                    // this one is disposed.
                    using (var pipe = pipeFactory.CreateServer())
                    {
                        pipe.WaitForConnection();
                        using (var reader = readerWriterFactory.CreateReader(pipe))
                        {
                            T message;
                            try
                            {
                                message = reader.Read<T>();
                            }
                            catch (Exception e) when (e is JsonException || e is ArgumentNullException)
                            {
                                // A client that closes without a line or sends no valid JSON is
                                // skipped, and listening goes on.
                                continue;
                            }
                            // OnNext runs on the listener thread, so a slow subscriber delays
                            // accepting the next client.
                            subject.OnNext(message);
                        }
                    }
                }
            });

            // The loop starts when this method is called, not on subscribe. All subscribers share
            // that one loop, and disposing any subscription stops it. Messages that arrive before
            // anyone subscribes are lost, because a Subject does not buffer.
            return Observable.Using(() => scheduling, _ => subject);
        }
    }
}
