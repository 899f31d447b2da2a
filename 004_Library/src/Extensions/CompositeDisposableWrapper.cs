/*
 * Wraps a CompositeDisposable so disposables can be collected with +=. The wrapper is obtained
 * implicitly from a composite. Disposing the wrapper disposes the composite and everything added
 * to it.
 */
using System;
using System.Reactive.Disposables;

namespace Library.Extensions
{
    public sealed class CompositeDisposableWrapper : IDisposable
    {
        public CompositeDisposableWrapper(CompositeDisposable disposable)
        {
            this.disposable = disposable;
        }

        public static implicit operator CompositeDisposableWrapper(CompositeDisposable disposable)
        {
            return new CompositeDisposableWrapper(disposable);
        }

        public static CompositeDisposableWrapper operator +(CompositeDisposableWrapper @this, IDisposable disposable)
        {
            // A null wrapper or a null disposable makes this a no-op that returns the wrapper
            // unchanged, so "w += null" is harmless.
            if (@this != null && disposable != null)
            {
                @this.disposable.Add(disposable);
            }
            return @this;
        }

        private readonly CompositeDisposable disposable;

        public void Dispose()
        {
            // A wrapper built around a null composite disposes nothing.
            disposable?.Dispose();
        }
    }
}
