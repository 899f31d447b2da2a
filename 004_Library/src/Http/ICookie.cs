/*
 * Read-only view of a cookie's domain, name, path and value.
 */
namespace Library.Http
{
    public interface ICookie
    {
        string Domain { get; }
        string Name { get; }
        string Path { get; }
        string Value { get; }
    }
}
