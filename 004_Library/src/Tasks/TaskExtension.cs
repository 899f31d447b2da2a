/*
 * Observes a task's failure in a continuation and passes the original exception, not an
 * AggregateException, to the optional handler. Without a handler, the exception is dropped.
 */
using System;
using System.Threading.Tasks;

namespace Library.Tasks
{
    public static class TaskExtension
    {
        public static void HandleException(this Task task, Action<Exception> handler = null)
        {
            task.ContinueWith(t =>
            {
                try
                {
                    t.GetAwaiter().GetResult();
                }
                catch (Exception error)
                {
                    handler?.Invoke(error);
                }
            });
        }
    }
}
