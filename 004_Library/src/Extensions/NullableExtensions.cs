using System;

namespace Library.Extensions
{
    public static class NullableExtensions
    {
        /// <summary>
        ///     Convenience method for choosing between a structure and a specified replacement.<br />
        ///     Basically, this is the same as a ternary operator except it uses the value type's nullable property, eg. bool?.HasValue<br />
        ///     But the structure nullable values designation <c>int?</c> is not required, just the type, eg. int.<br />
        ///     When combined as <c>x.Instead(value).Instead(value2)</c> (LINQ style) it does the same as the Coalesce operator <c>x ?? 1 ?? 2</c>.<br />
        /// </summary>
        /// <param name="item">bool? item structure</param>
        /// <param name="instead">if item is null then this value</param>
        /// <typeparam name="T">value type</typeparam>
        /// <returns>
        ///     <c>item</c>'s value or the <c>instead</c> value if this bool? is null
        /// </returns>
        public static T? Instead<T>(this T? item, T instead) where T : struct
        {
            // Chaining x.Instead(1).Instead(2) keeps the first non-null value, since a non-null
            // item is never replaced.
            return item.HasValue ? item : instead;
        }

        /// <summary>
        /// Returns whether the then branch ran, so callers can branch on the outcome.
        /// </summary>
        public static bool Apply<T>(this T? item, Action<T> then, Action<T?> @else = null) where T : struct
        {
            if (item.HasValue)
            {
                then(item.Value);
                return true;
            }
            @else?.Invoke(item);

            return false;
        }

        public static bool Apply<T>(this T item, Action<T> then, Action<T> @else = null) where T : class
        {
            if (item != null)
            {
                then(item);
                return true;
            }
            // The else action receives the null item itself.
            @else?.Invoke(item);

            return false;
        }
        
        /// <summary>
        /// Treats both null and empty strings as absent.
        /// </summary>
        public static bool ApplyNonEmpty(this string item, Action<string> then, Action<string> @else = null)
        {
            if (!string.IsNullOrEmpty(item))
            {
                then(item);
                return true;
            }
            @else?.Invoke(item);

            return false;
        }

        /// <summary>
        ///     Apply an action directly to a reference and then return the reference.
        /// </summary>
        public static T With<T>(this T item, Action<T> body)
        {
            body(item);
            return item;
        }
    }
}
