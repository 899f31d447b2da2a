/*
 * Adds a disposable to a parent composite and returns it, so creation and registration fit in one
 * expression.
 */
using System;
using System.Reactive.Disposables;

namespace Library.Extensions
{
    public static class DisposableExtensions
    {
        public static T DisposeLaterBy<T>(this T disposable, CompositeDisposable parent) where T : IDisposable
        {
            parent.Add(disposable);
            return disposable;
        }
    }
}
