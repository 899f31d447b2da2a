namespace Library.Extensions
{
    using System.Collections.Generic;

    public static class DictionaryExtensions
    {
        /// <summary>
        ///     Merges all entries from the specified dictionary into the target dictionary.
        /// </summary>
        /// <param name="into">Dictionary which should be updated with the provided dictionary's values.</param>
        /// <param name="from">Dictionary whose entries to merge into this one (leaving in case of duplicate keys).</param>
        /// <param name="override">
        ///     If set to <c>true</c> entries with duplicate keys are overwritten
        ///     by the values of the provided dictionary.
        /// </param>
        public static void Merge<TKey, TKeySub, TValue, TValueSub>(this IDictionary<TKey, TValue> into, IDictionary<TKeySub, TValueSub> from, bool @override = false)
            where TKeySub : TKey
            where TValueSub : TValue
        {
            // Merging a dictionary into itself is a no-op; without this, writing while enumerating
            // the same instance would throw.
            if (into == from)
            {
                return;
            }

            foreach (var entry in from)
            {
                // Without override, an existing key keeps its current value even if that value is
                // null or default.
                var add = @override || !into.TryGetValue(entry.Key, out _);
                if (add)
                {
                    // The indexer adds or replaces, so a duplicate key never throws here.
                    into[entry.Key] = entry.Value;
                }
            }
        }
    }
}
