/*
 * Adapts the gRPC logger interface to System.Diagnostics.Trace. Every level-specific method
 * funnels into Write. Write drops messages below the LogLevel property, formats the rest and
 * writes them under the GRPC category, prefixed by the level and the optional type name.
 */
using System;
using System.Diagnostics;
using Grpc.Core.Logging;

namespace RPC.Extensions
{
    internal sealed class TraceLogger : ILogger 
    {
        private static readonly string category = "GRPC";
        private readonly string type;
        
        /// <summary>
        /// Here LogLevel keeps its enum default and type stays null, so written lines have an empty
        /// type slot.
        /// </summary>
        public TraceLogger()
        {
        }

        public TraceLogger(LogLevel level, string type = null)
        {
            LogLevel = level;
            this.type = type;
        }

        public LogLevel LogLevel { get; set; }

        public void Debug(string message) => Write(LogLevel.Debug, message);

        public void Debug(string format, params object[] formatArgs) => Write(LogLevel.Debug, format, formatArgs);

        public void Error(string message) => Write(LogLevel.Error, message);

        public void Error(string format, params object[] formatArgs) => Write(LogLevel.Error, format, formatArgs);

        public void Error(Exception exception, string message) => Write(LogLevel.Error, "{0}: {1}", message, exception);

        /// <summary>
        /// Loggers created per type always start at Debug, whatever this instance's LogLevel is.
        /// </summary>
        public ILogger ForType<T>() => new TraceLogger(LogLevel.Debug, typeof (T).FullName);

        public void Info(string message) => Write(LogLevel.Info, message);

        public void Info(string format, params object[] formatArgs) => Write(LogLevel.Info, format, formatArgs);

        public void Warning(string message) => Write(LogLevel.Warning, message);

        public void Warning(string format, params object[] formatArgs) => Write(LogLevel.Warning, format, formatArgs);

        public void Warning(Exception exception, string message) => Write(LogLevel.Warning, "{0}: {1}", message, exception);

        private void Write(LogLevel level, string message, params object[] args)
        {
            // Levels compare by enum order, so a message is dropped when its level sorts before
            // the configured threshold.
            if (level < LogLevel)
                return;

            // string.Format is skipped when no arguments are given, so a plain message containing
            // braces is written as is. The exception overloads pass the message as {0} and the
            // exception as {1}.
            string formattedMessage = (args == null || args.Length == 0) ? message : string.Format(message, args);
            string typedMessage = $"{level} {type} {formattedMessage}";
            Trace.WriteLine(typedMessage, category);
        }
    }
}
