/*
 * Combines Close from ICloseable with Display, giving dialogs a show-and-close contract.
 */
namespace Presentation.Contracts.Interfaces
{
    public interface IDialog : ICloseable
    {
        void Display();
    }
}
