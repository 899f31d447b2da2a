/*
 * Exception helpers. One collects the Data values of an exception and of all its inner exceptions.
 * The other tests the type of the innermost exception in the chain.
 */
namespace Library.Extensions
{
    using System;
    using System.Collections;

    public static class ExceptionExt
    {
        public static IEnumerable GetDataRecursive(this Exception exception)
        {
            // Data values are pushed outermost first and inner ones later. Enumerating a Stack
            // pops in reverse, so the innermost exception's last value comes first.
            var stack = new Stack(exception.Data.Values);
            for (var e = exception.InnerException; e != null; e = e.InnerException)
            {
                if (e.Data != null)
                {
                    foreach (var item in e.Data.Values)
                    {
                        stack.Push(item);
                    }
                }
            }

            return stack;
        }

        public static bool IsSourceOfType<T>(this Exception exception)
        {
            var outerException = exception;
            // Walks down to the innermost exception. A null exception leaves null, and "null is T"
            // gives false.
            while (outerException?.InnerException != null)
            {
                outerException = outerException.InnerException;
            }
            return outerException is T;
        }
    }
}
