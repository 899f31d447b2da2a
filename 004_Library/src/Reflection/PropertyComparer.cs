/*
 * Compares two objects of type T by the values of their public instance properties that have both
 * a getter and a setter. Each pair of values is compared with object.Equals. GetProperties runs
 * once per T in the static constructor, but the Where filter is lazy and runs again on every
 * comparison.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Library.Reflection
{
    public class PropertyComparer<T>
    {
        private readonly T item;
        private static readonly IEnumerable<PropertyInfo> properties;

        static PropertyComparer()
        {
            properties = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(prop => prop.CanRead && prop.CanWrite);
        }

        public PropertyComparer(T item)
        {
            this.item = item;
        }

        public bool ArePropertiesEqual(T otherItem)
        {
            foreach (var prop in properties)
            {
                var value1 = prop.GetValue(item);
                var value2 = prop.GetValue(otherItem);

                if (value1 is null && value2 is null) continue;

                if (!Equals(value1, value2)) return false;
            }

            return true;
        }
    }
}
