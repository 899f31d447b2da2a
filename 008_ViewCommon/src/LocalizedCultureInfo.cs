using System.Globalization;

namespace View.Common
{
    /// <summary>
    /// A culture whose LocalizedDisplayName is its name in the current UI language.
    /// </summary>
    public class LocalizedCultureInfo : CultureInfo
    {
        public LocalizedCultureInfo(string code) : base(code)
        {
        }

        public string LocalizedDisplayName => DisplayName;
    }
}
