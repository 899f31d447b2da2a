/*
 * Write-only value sink. Because it is contravariant, an IWriteable<object> can serve as an
 * IWriteable<string>.
 */
namespace Library
{
    public interface IWriteable<in T>
    {
        T Value { set; }
    }
}
