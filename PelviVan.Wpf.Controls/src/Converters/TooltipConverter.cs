/*
 * Converter that can be used directly as a markup extension.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace PelviVan.Wpf.Controls.Converters
{
    public class TooltipConverter : MarkupExtension, IValueConverter
    {
        public TooltipConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns the bound value as it is, whatever the target type.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Returns itself, so each XAML use creates its own instance.
            return this;
        }
    }
}
