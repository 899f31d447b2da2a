/*
 * Passes every logging call and Dispose on to a set of loggers through
 * EnumerableExtensions.ForEachTry.
 */
using System.Linq;
using JetBrains.Annotations;
using Library.Extensions;
using Service.Contracts.Interfaces;

namespace Service.Diagnostics
{
    public class CompositeLogger : ILogger
    {
        private readonly ILogger[] loggers;

        public CompositeLogger([NotNull] params ILogger[] loggers)
        {
            // Null entries are dropped and the remaining ones are copied into a new array. Later
            // changes to the caller's array have no effect, and with no loggers every call does
            // nothing.
            this.loggers = loggers.Where(x => x != null).ToArray();
        }
        
        public void Dispose()
        {
            EnumerableExtensions.ForEachTry(loggers, l => l.Dispose());
        }
        
        public void Error(string message, System.Exception exception = null)
        {
            EnumerableExtensions.ForEachTry(loggers, l => l.Error(message, exception));
        }
        
        public void Fatal(System.Exception exception, string message = null)
        {
            EnumerableExtensions.ForEachTry(loggers, l => l.Fatal(exception, message));
        }

        public void Info(string message)
        {
            EnumerableExtensions.ForEachTry(loggers, l => l.Info(message));
        }
    }
}
