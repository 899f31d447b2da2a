using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace View.Common
{
    public static class IconExtensions
    {
        #region Public methods

        /// <summary>
        /// Decodes a stored icon's bytes; the image is read at once, so the bytes may be dropped.
        /// </summary>
        public static BitmapSource Deserialize(this byte[] iconBytes)
        {
            using (var stream = new MemoryStream(iconBytes))
            {
                var frame = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                frame.Freeze();
                return frame;
            }
        }

        /// <summary>
        /// The icon that the executable at this path shows.
        /// </summary>
        public static BitmapSource GetProcessIcon(this string fileName)
        {
            using (var icon = Icon.ExtractAssociatedIcon(fileName))
            {
                var source = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                source.Freeze();
                return source;
            }
        }

        #endregion
    }
}
