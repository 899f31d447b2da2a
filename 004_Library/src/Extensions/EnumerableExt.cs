/*
 * Extension helpers over sequences: ordered iteration with a separator action, iteration that
 * tolerates failing items, an emptiness test, lazy re-wrapping and repetition.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Library.Extensions
{
    public static class EnumerableExt
    {
        /// <summary>
        /// Runs between only between consecutive items, so three items give action, between,
        /// action, between, action, and an empty sequence runs nothing.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> enumerable, Action<T> action, Action between = null)
        {
            using (var enumerator = enumerable.GetEnumerator())
            {
                if (enumerator.MoveNext() == true)
                {
                    action.Invoke(enumerator.Current);

                    while (enumerator.MoveNext() == true)
                    {
                        between?.Invoke();

                        action.Invoke(enumerator.Current);
                    }
                }
            }
        }

        public static void ForEachTry<T>(this IEnumerable<T> enumerable, Action<T> action)
        {
            // A null sequence is treated as empty, and each item's exception is swallowed so later
            // items still run.
            foreach (var item in enumerable ?? Array.Empty<T>())
            {
                try
                {
                    action.Invoke(item);
                }
                catch (Exception)
                {
                    // Ignore wrong items
                }
            }
        }

        /// <summary>
        /// Starts a fresh enumeration and checks only for a first item; a null sequence also counts
        /// as empty.
        /// </summary>
        public static bool IsNullOrEmpty(this IEnumerable enumerable) => enumerable?.GetEnumerator()?.MoveNext() != true;

        /// <summary>
        /// To dissemble and enumerate existing enumerable or method output
        /// </summary>
        public static IEnumerable<T> ToEnumerable<T>(this IEnumerable<T> items)
        {
            // As an iterator, nothing runs until enumeration, and callers cannot cast the result
            // back to the source type.
            foreach (T item in items)
            {
                yield return item;
            }
        }

        public static IEnumerable<T> Repeat<T>(this IEnumerable<T> items, int repeatCount)
        {
            // Enumerates the source anew on each pass, so [1,2] with count 2 yields 1,2,1,2; zero
            // or negative counts yield nothing.
            for (var i = repeatCount; i > 0; i--)
            {
                foreach (T item in items)
                {
                    yield return item;
                }
            }
        }
    }
}
