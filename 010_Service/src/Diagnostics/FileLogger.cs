/*
 * Logs through Serilog to a size-rolled file, deepl.log, in the given directory. If that directory
 * cannot be created, it logs to the debug output instead. Error and Fatal write exceptions with a
 * template of message, exception and data. Dispose releases the Serilog logger once.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using JetBrains.Annotations;
using Library.Extensions;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using ILogger = Service.Contracts.Interfaces.ILogger;

namespace Service.Diagnostics
{
    public class FileLogger : ILogger
    {
        /// <summary>
        /// 5 * 1024 * 1024 = 5,242,880 bytes per file before rolling.
        /// </summary>
        private const long MaxFileSize = 5 * 1024 * 1024;
        /// <summary>
        /// Serilog counts the current file in this limit, so at most two log files are kept.
        /// </summary>
        private const int RollCount = 2;
        private static readonly string logFileName = "deepl.log";
        /// <summary>
        /// The three placeholders are filled by position with message, exception and data, and @
        /// asks Serilog to destructure them.
        /// </summary>
        private static readonly string exceptionMessageTemplate = "{@Message}\n{@Exception}\n{@Data}";
        /// <summary>
        /// Level:u3 writes a three-letter upper-case level such as INF or ERR.
        /// </summary>
        private const string logFormat = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}";
        private const string debugViewFormat = "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}";
        private readonly Logger logger;
        private bool isDisposed;

        public FileLogger([NotNull] string logDirectory)
        {
            LogDirectory = CreateLogDirectory(logDirectory);

            isDisposed = false;
            
            // An empty LogDirectory means the directory could not be created.
            if (!string.IsNullOrEmpty(LogDirectory))
            {
                string logFile = Path.Combine(LogDirectory, logFileName);

                // shared: true lets more than one process write to the same file. The file rolls
                // at MaxFileSize and keeps RollCount files.
                logger = new LoggerConfiguration()
                            .WriteTo.File(logFile,
                                restrictedToMinimumLevel: LogEventLevel.Verbose,
                                outputTemplate: logFormat,
                                formatProvider: CultureInfo.InvariantCulture,
                                fileSizeLimitBytes: MaxFileSize,
                                rollOnFileSizeLimit: true,
                                shared: true,
                                retainedFileCountLimit: RollCount).CreateLogger();
            }
            else
            {
                logger = new LoggerConfiguration()
                            .WriteTo.Debug(outputTemplate: debugViewFormat)
                            .CreateLogger();
            }
        }

        [CanBeNull]
        public string LogDirectory { get; }

        [CanBeNull]
        public string LogFileEnding { get; }

        /// <summary>
        /// Returns the path unchanged if it exists or is created. Any failure to create it returns
        /// an empty string, which selects debug output.
        /// </summary>
        private string CreateLogDirectory([NotNull] string logDirectory)
        {
            if (!Directory.Exists(logDirectory))
            {
                try
                {
                    Directory.CreateDirectory(logDirectory);
                }
                catch
                {
                    return string.Empty;
                }
            }

            return logDirectory;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                // The flag is set first, so repeated Dispose calls do nothing.
                isDisposed = true;

                if (disposing)
                {
                    logger?.Dispose();
                }
            }
        }

        public void Error(string message, Exception exception = null)
        {
            if (exception != null)
            {
                // An empty string stands in for data, which Fatal fills from the exception.
                logger.Error(exception, exceptionMessageTemplate, message, exception, string.Empty);
            }
            else
            {
                // Serilog treats message as a template here, so braces in it are parsed as
                // property names.
                logger.Error(message);
            }
        }

        public void Fatal(Exception exception, string message = null)
        {
            // Without an exception, Fatal writes nothing, not even the message.
            if (exception != null)
            {
                IEnumerable data = exception.GetDataRecursive();
                logger.Fatal(exception, exceptionMessageTemplate, message, exception, data);
            }
        }

        public void Info(string message)
        {
            logger.Information(message);
        }
    }
}
