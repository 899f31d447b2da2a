/*
 * Wraps a pipe stream for line-based JSON. Each message is one snake_case JSON line in UTF-8 with
 * no byte order mark. The private reader and writer each hold their own converter and dispose
 * their StreamReader or StreamWriter, which also closes the stream because leaveOpen is false.
 */
using System;
using System.IO;
using System.Text;
using Library.Json;

namespace Library.InterProcessCommunication
{
    public sealed class IpcReaderWriterFactory
    {
        private const int bufferSize = 65536;
        private const string newLine = "\n";

        /// <summary>
        /// With no BOM, the first line the other side reads starts directly with JSON.
        /// </summary>
        private readonly Encoding encoding = new UTF8Encoding(false);

        public IIpcReader CreateReader(Stream stream)
        {
            var reader = new StreamReader(stream, encoding, false, bufferSize, false);
            return new IpcReader(reader);
        }

        public IIpcWriter CreateWriter(Stream stream)
        {
            // AutoFlush sends each line at once, and the fixed "\n" newline is one that ReadLine
            // splits on, on any platform.
            var writer = new StreamWriter(stream, encoding, bufferSize, false)
            {
                AutoFlush = true,
                NewLine = newLine
            };
            return new IpcWriter(writer);
        }

        private abstract class IpcBase
        {
            public IpcBase()
            {
                Converter = new JsonConvert(true);
            }

            protected JsonConvert Converter { get; }
        }

        private sealed class IpcReader : IpcBase, IIpcReader
        {
            private readonly StreamReader reader;

            public IpcReader(StreamReader reader)
            {
                this.reader = reader ?? throw new ArgumentNullException(nameof(reader));
            }

            public void Dispose()
            {
                reader.Dispose();
            }

            public T Read<T>()
            {
                // Only the first line is read, so any further lines from the same client are
                // ignored.
                var json = reader.ReadLine();
                return Converter.Deserialize<T>(json);
            }
        }

        private sealed class IpcWriter : IpcBase, IIpcWriter
        {
            private readonly StreamWriter writer;

            public IpcWriter(StreamWriter writer)
            {
                this.writer = writer ?? throw new ArgumentNullException(nameof(writer));
            }

            public void Dispose()
            {
                writer.Dispose();
            }

            public void Write<T>(T value)
            {
                var json = Converter.Serialize(value);
                writer.WriteLine(json);
            }
        }
    }
}
