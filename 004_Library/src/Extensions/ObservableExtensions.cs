/*
 * Rx helpers. One wraps an observer so it ignores termination. One writes each emitted value into
 * an IWriteable. One logs every value to System.Diagnostics.Trace in the "Rx" category, with the
 * thread id and a JSON rendering.
 */
namespace Library.Extensions
{
    using System;
    using System.Reactive;
    using System.Reactive.Linq;
    using System.Diagnostics;
    using System.Threading;
    using Library;
    using Newtonsoft.Json;

    public static class ObservableExtensions
    {
        /// <summary>
        /// Converts a <see cref="IObserver{T}"/> into an endless <see cref="IObserver{T}"/> that ignores OnCompleted and OnError, and continues observing. 
        /// </summary>
        /// <param name="observer">The observer converted into an endless observer.</param>
        /// <returns>The endless observer that allows for endless observation from several sources.</returns>
        public static IObserver<T> ToInfiniteObserver<T>( this IObserver<T> observer )
        {
            return new InfiniteObserver<T>( observer );
        }
        
        public static IDisposable Manifest<T>(this IObservable<T> items, IWriteable<T> target)
        {
            // Every value overwrites target.Value. Disposing the returned subscription stops the
            // writes.
            return items.Subscribe(x => target.Value = x);
        }

        public static IObservable<T> Trace<T>(this IObservable<T> items, string name = null)
        {
            // Lines take the form "name [threadId] json". With no name, the line starts with a
            // space.
            return items.Do(x => System.Diagnostics.Trace.WriteLine($"{name} [{Thread.CurrentThread.ManagedThreadId}] {Describe(x)}", "Rx"));
        }

        internal static string Describe<T>(T item)
        {
            try
            {
                // A failed serialization returns the exception text instead of throwing, so
                // tracing does not break the observed pipeline.
                return item == null ? "<null>" : JsonConvert.SerializeObject(item);
            }
            catch (Exception exception)
            {
                return exception.ToString();
            }
        }

        /// <summary>
        /// Forwards only OnNext. The wrapped observer keeps receiving values after any source it
        /// listens to completes or fails.
        /// </summary>
        private sealed class InfiniteObserver<T> : IObserver<T>
        {
            private readonly IObserver<T> observer;

            public InfiniteObserver( IObserver<T> observer )
            {
                this.observer = observer ?? throw new ArgumentNullException( nameof( observer ) );
            }

            public void OnCompleted()
            {
            }

            public void OnError( Exception error )
            {
            }

            public void OnNext( T value )
            {
                this.observer.OnNext( value );
            }
        }
    }
}
