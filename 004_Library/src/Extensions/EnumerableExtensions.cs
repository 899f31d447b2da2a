/*
 * Enumeration helpers. They cover iterating with a separator action, iterating while swallowing
 * per-item exceptions, a null-or-empty test, hiding a collection behind an iterator, repeating a
 * sequence, and wrapping one item in an array.
 */
namespace Library.Extensions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> enumerable, Action<T> action, Action between = null)
        {
            using (var enumerator = enumerable.GetEnumerator())
            {
                // For an empty sequence nothing runs. With three items the calls are action,
                // between, action, between, action.
                if (enumerator.MoveNext())
                {
                    action(enumerator.Current);
                    while (enumerator.MoveNext())
                    {
                        // between runs only between consecutive items, never before the first or
                        // after the last.
                        between?.Invoke();
                        action(enumerator.Current);
                    }
                }
            }
        }

        public static void ForEachTry<T>(this IEnumerable<T> enumerable, Action<T> action)
        {
            // A null sequence is treated as empty. Each item's exception is caught, so the
            // remaining items still run.
            foreach (var item in enumerable ?? Array.Empty<T>())
            {
                try
                {
                    action(item);
                }
                catch (Exception)
                {
                }
            }
        }

        public static bool IsNullOrEmpty(this IEnumerable enumerable)
        {
            // Only the first element is probed, and the enumerator is disposed afterwards.
            var enumerator = enumerable?.GetEnumerator();
            using (enumerator as IDisposable)
            {
                // A null enumerable leaves enumerator null, so MoveNext yields null, null == true
                // is false, and the result is true. A non-empty sequence returns false.
                return !(enumerator?.MoveNext() == true);
            }
        }

        /// <summary>
        /// Returns a lazy iterator, so callers cannot cast the result back to the source
        /// collection. The source is read only when the result is enumerated.
        /// </summary>
        public static IEnumerable<T> ToEnumerable<T>(this IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                yield return item;
            }
        }

        public static IEnumerable<T> Repeat<T>(this IEnumerable<T> items, int repeatCount)
        {
            // A count of zero or less yields nothing. The source is enumerated afresh on each
            // pass, so [a, b] repeated twice gives a, b, a, b.
            for (var i = repeatCount; i > 0; i--)
            {
                foreach (var x in items)
                {
                    yield return x;
                }
            }
        }

        /// <summary>
        ///     Creates an array that contains only the specified item.
        /// </summary>
        public static T[] ToSingletonArray<T>(this T item)
        {
            return new[] { item };
        }
    }
}
