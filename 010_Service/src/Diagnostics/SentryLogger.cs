/*
 * Reports to Sentry. Info and Error become breadcrumbs, with level and data from the optional
 * categorizer. Fatal sends a Warning-level event, at most once per more than 30 seconds, preceded
 * by the message as a breadcrumb. Failures from the SDK are swallowed.
 */
using System;
using JetBrains.Annotations;
using Sentry;
using Sentry.Protocol;
using Service.Contracts.Interfaces;

namespace Service.Diagnostics
{
    public sealed class SentryLogger : ILogger
    {
        /// <summary>
        /// The handle is static, so every instance shares it. Each construction overwrites it, and
        /// disposing any instance disposes the last one stored.
        /// </summary>
        private static IDisposable sentry;
        /// <summary>
        /// In seconds, compared with Unix-time seconds in Fatal.
        /// </summary>
        private static readonly long timeBetweenExceptions = 30;
        private readonly IExceptionCategorizer exceptionCategorizer;
        private bool isDisposed;
        private long lastExceptionLog;

        public SentryLogger(
            [NotNull] string dsn,
            string environment = null,
            IExceptionCategorizer exceptionCategorizer = null)
        {
            // An invalid DSN or a failed init is ignored, and sentry keeps its previous value.
            try
            {
                Dsn source = new Dsn(dsn);
                sentry = SentrySdk.Init(config =>
                {
                    config.Dsn = source;

                    if (!string.IsNullOrEmpty(environment))
                    {
                        config.Environment = environment;
                    }
                });
            }
            catch
            {
            }

            this.exceptionCategorizer = exceptionCategorizer;
        }

        /// <summary>
        /// Every severity other than Warning and High, including Normal, maps to Info.
        /// </summary>
        private BreadcrumbLevel ToBreadcrumbLevel(Severity severity)
        {
            switch (severity)
            {
                case Severity.Warning: return BreadcrumbLevel.Warning;
                case Severity.High: return BreadcrumbLevel.Error;
                default: return BreadcrumbLevel.Info;
            }
        }

        private void AddBreadcrumb(string message, Exception exception = null)
        {
            // Info passes a null exception, so a categorizer must accept null. Without a
            // categorizer, data is null and the level is Info.
            ExceptionCategorization categorization = exceptionCategorizer?.Categorize(exception);

            System.Collections.Generic.IDictionary<string, string> data = categorization?.ExceptionData;
            BreadcrumbLevel level = ToBreadcrumbLevel(categorization?.Severity ?? Severity.Normal);

            try
            {
                SentrySdk.AddBreadcrumb(message, null, null, data, level);
            }
            catch
            {
            }
        }

        public void Info(string message)
        {
            AddBreadcrumb(message);
        }

        public void Error(string message, Exception exception = null)
        {
            AddBreadcrumb(message, exception);
        }

        public void Fatal(Exception exception, string message = null)
        {
            try
            {
                long now = DateTimeOffset.Now.ToUnixTimeSeconds();
                // lastExceptionLog starts at 0, so the first Fatal is always sent. With sends at
                // t=100, a call at 120 is skipped (20 <= 30) and one at 131 is sent (31 > 30). A
                // skipped call also drops its message.
                if (now - lastExceptionLog > timeBetweenExceptions)
                {
                    // Updated before capture, so a failing capture still starts the wait.
                    lastExceptionLog = now;

                    if (message != null)
                    {
                        // Recorded as a breadcrumb so it is attached to the event captured next.
                        Info(message);
                    }

                    SentryEvent sentryEvent = new SentryEvent(exception)
                    {
                        Level = SentryLevel.Warning
                    };
                    SentrySdk.CaptureEvent(sentryEvent);
                }
            }
            catch
            {
            }
        }

        public void Dispose()
        {
            if (!isDisposed)
            {
                isDisposed = true;
                sentry?.Dispose();
            }
        }
    }
}
