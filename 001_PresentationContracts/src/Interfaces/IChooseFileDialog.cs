/*
 * Declares a file-chooser dialog whose Show call returns its outcome as a string.
 */
namespace Presentation.Contracts.Interfaces
{
    public interface IChooseFileDialog
    {
        string Show();
    }
}
