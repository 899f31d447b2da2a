/*
 * Stores a value in itself, behind the same interface as Property<T>.
 */
namespace Library
{
    public sealed class RefCell<T> : IProperty<T>
    {
        public T Value { get; set; }
    }
}
