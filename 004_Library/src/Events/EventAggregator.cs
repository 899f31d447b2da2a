/*
 * Routes messages of any type through one shared Subject<object>. Publish pushes messages onto it,
 * Observe filters it by runtime type, and CreateSubject hands out typed subjects that both feed
 * and read that same stream. Typed subjects drop completion and error signals. Disposing the
 * aggregator disposes the shared subject for every subscriber.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace Library.Events
{
    public sealed class EventAggregator : IEventAggregator, IEventObserver, IEventPublisher, IEventSubjectFactory, IDisposable
    {
        public void Dispose()
        {
            subject.Dispose();
        }

        /// <summary>
        /// OfType passes only messages whose runtime type is T or derives from it. For example,
        /// Observe&lt;object&gt; sees every message, while Observe&lt;string&gt; skips an int.
        /// </summary>
        public IObservable<T> Observe<T>()
        {
            return subject.OfType<T>();
        }

        public ISubject<T> CreateSubject<T>()
        {
            return new InfiniteUntypedWrapper<T>( subject );
        }

        /// <summary>
        /// Adapts the shared object stream to type T. OnNext publishes into the shared subject, and
        /// Subscribe attaches an observer that filters out other types.
        /// </summary>
        private sealed class InfiniteUntypedWrapper<T> : ISubject<T>
        {
            private readonly ISubject<object> subject;

            public InfiniteUntypedWrapper( ISubject<object> subject )
            {
                this.subject = subject ?? throw new ArgumentNullException( nameof( subject ) );
            }

            public void Dispose()
            {
                (this.subject as IDisposable)?.Dispose();
            }

            /// <summary>
            /// Completion is ignored, so one typed producer cannot end the shared stream for
            /// everyone else.
            /// </summary>
            public void OnCompleted()
            {
            }

            /// <summary>
            /// Errors are swallowed for the same reason: an error would terminate the shared
            /// subject.
            /// </summary>
            public void OnError( Exception error )
            {
            }

            public void OnNext( T value )
            {
                this.subject.OnNext( value );
            }

            public IDisposable Subscribe( IObserver<T> observer )
            {
                return this.subject.Subscribe( new UntypedWrapperObserverWrapper<T>( observer ) );
            }

            private sealed class UntypedWrapperObserverWrapper<S> : IObserver<object>
            {
                private readonly IObserver<S> observer;

                public UntypedWrapperObserverWrapper( IObserver<S> observer )
                {
                    this.observer = observer ?? throw new ArgumentNullException( nameof( observer ) );
                }

                public void OnCompleted()
                {
                    this.observer.OnCompleted();
                }

                public void OnError( Exception error )
                {
                    this.observer.OnError( error );
                }

                /// <summary>
                /// Messages of other types are skipped. A null message never matches, because a
                /// type pattern test on null fails.
                /// </summary>
                public void OnNext( object value )
                {
                    if (value is S item)
                    {
                        this.observer.OnNext( item );
                    }
                }
            }
        }

        /// <summary>
        /// Subscribers present at this moment receive the message synchronously on the calling
        /// thread. Later subscribers never see it, because a Subject keeps no history.
        /// </summary>
        public void Publish(object message)
        {
            subject.OnNext( message );
        }

        private readonly Subject<object> subject = new Subject<object>();
    }
}
