/*
 * Gets a process icon as an image, preferring an icon stored on the ProcessInfo over one taken
 * from its file name.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

using Domain.Configuration;

namespace View.Common.Converters
{
    [ValueConversion(typeof(ProcessInfo), typeof(BitmapSource))]
    public class ProcessInfoToBitmapSourceConverter : ConverterBase
    {
        #region Public methods

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is ProcessInfo processInfo)
            {
                try
                {
                    // The stored icon is deserialized when present. Otherwise the icon is taken
                    // from the executable path.
                    return processInfo.Icon != null
                        ? processInfo.Icon.Deserialize()
                        : processInfo?.FileName.GetProcessIcon();
                }
                catch { }
            }

            return null;
        }

        #endregion
    }
}
