/*
 * Declares display and close of onboarding, mirroring IDialog's members without inheriting
 * ICloseable.
 */
namespace Presentation.Contracts.Interfaces
{
    public interface IDisplayOnboarding
    {
        void Close();
        void Display();
    }
}
