/*
 * Returns the bytes of the icon extracted from the file at a path.
 */
namespace Library.Icons
{
    public interface IProcessIconExtractor
    {
        byte[] ExtractIcon(string path);
    }
}
