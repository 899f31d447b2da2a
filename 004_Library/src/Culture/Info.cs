/*
 * Exposes the user interface culture of the current thread.
 */
using System.Globalization;

namespace Library.Culture
{
    public class Info
    {
        public static CultureInfo CurrentCulture => CultureInfo.CurrentUICulture;
    }
}
