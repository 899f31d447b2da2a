/*
 * Shared base for multi-binding converters that can be written inline in XAML as markup
 * extensions. By default they do not convert back.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace View.Common.Converters
{
    public abstract class MultiConverterBase : MarkupExtension, IMultiValueConverter
    {
        #region Public methods

        public abstract object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);

        public virtual object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The binding expects one entry per source, so the array holds one UnsetValue for each
            // target type, meaning no source is updated.
            return targetTypes.Select(_ => DependencyProperty.UnsetValue).ToArray();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The converter instance is itself the markup extension's value.
            return this;
        }

        #endregion
    }
}
