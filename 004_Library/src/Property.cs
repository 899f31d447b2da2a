/*
 * Exposes a value through a getter and an optional setter, so code can read and write state held
 * elsewhere through the same interface that RefCell uses. Without a setter, writes are silently
 * dropped.
 */
using System;

namespace Library
{
    public class Property<T> : IProperty<T>
    {
        private readonly Func<T> get;
        private readonly Action<T> set;

        public T Value
        {
            get => get();
            set => set?.Invoke(value);
        }

        public Property(Func<T> get, Action<T> set = null)
        {
            this.get = get ?? throw new ArgumentNullException(nameof(get));
            this.set = set;
        }
    }

    public static class Property
    {
        public static Property<T> Create<T>(Func<T> get, Action<T> set = null)
        {
            return new Property<T>(get, set);
        }
    }
}
