/*
 * Converts one value to another type; the in and out markers make the interface variant.
 */
namespace RPC.Document
{
    public interface IMapper<in TFrom, out TTo>
    {
        TTo Map(TFrom value);
    }
}
