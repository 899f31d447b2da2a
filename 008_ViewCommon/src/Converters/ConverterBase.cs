/*
 * Shared base for one-way value converters that can be written inline in XAML as markup
 * extensions, without declaring a resource first.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace View.Common.Converters
{
    public abstract class ConverterBase : MarkupExtension, IValueConverter
    {
        #region Public methods

        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returning UnsetValue tells the binding that no value is written back, so derived
            // converters are one-way unless they override this.
            return DependencyProperty.UnsetValue;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The converter instance is itself the markup extension's value.
            return this;
        }

        #endregion
    }
}
