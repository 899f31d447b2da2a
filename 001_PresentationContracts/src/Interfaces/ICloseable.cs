/*
 * Declares a single Close operation, which IDialog extends for closable views.
 */
namespace Presentation.Contracts.Interfaces
{
    public interface ICloseable
    {
        void Close();
    }
}
