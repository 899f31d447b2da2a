/*
 * Lists the three outcomes a result dialog can report; Cancel, as the first member, is the enum's
 * default value.
 */
namespace Presentation.Contracts.Data
{
    public enum DialogResult { Cancel, No, Yes };
}
