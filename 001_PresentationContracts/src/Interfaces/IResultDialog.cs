/*
 * Extends IDialog with a read-only Result holding the dialog's DialogResult.
 */
using Presentation.Contracts.Data;

namespace Presentation.Contracts.Interfaces
{
    public interface IResultDialog : IDialog
    {
        DialogResult Result { get; }
    }
}
