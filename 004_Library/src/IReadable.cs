/*
 * Exposes a read-only value. Because it is covariant, an IReadable<string> can serve as an
 * IReadable<object>.
 */
namespace Library
{
    public interface IReadable<out T>
    {
        T Value { get; }
    }
}
