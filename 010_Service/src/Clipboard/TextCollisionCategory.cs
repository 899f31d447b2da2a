/*
 * Three text categories: New, Confirmed and Superfluous, visible only inside this assembly.
 */
namespace Service.Clipboard
{
    internal enum TextCollisionCategory { New, Confirmed, Superfluous };
}
