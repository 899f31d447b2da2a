/*
 * Declares a factory that yields result dialogs, so callers get dialogs without naming a concrete
 * type.
 */
using Presentation.Contracts.Interfaces;

namespace DeepL.Interfaces
{
    public interface IResultDialogFactory
    {
        IResultDialog Create();
    }
}
