/*
 * Supplies window icons from images packed in this assembly's Resources folder and can be used
 * both as a XAML markup extension and as a value converter. The constructor loads five bitmaps by
 * pack URI. Convert returns the default bitmap, and when the bound value is a Window it also sets
 * that window's Icon. GetIcon builds a System.Drawing.Icon from the default image for code outside
 * WPF.
 */
using PelviVan.Utilities;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace PelviVan.Wpf.Controls.Converters
{
    public class MainWindowIconProvider : MarkupExtension, IValueConverter
    {
        private static MainWindowIconProvider _converter;
        BitmapImage _default;
        BitmapImage _modelingAndDesign;
        BitmapImage _draftingAndDocumentation;
        BitmapImage _designDataAndExchange;
        BitmapImage _platforms;

        public MainWindowIconProvider()
        {
            _default                    = new BitmapImage(new Uri(@"pack://application:,,,/PelviVan.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
            _modelingAndDesign          = new BitmapImage(new Uri(@"pack://application:,,,/PelviVan.Wpf.Controls;component/Resources/3d_modeling_icon16.ico", UriKind.RelativeOrAbsolute));
            _draftingAndDocumentation   = new BitmapImage(new Uri(@"pack://application:,,,/PelviVan.Wpf.Controls;component/Resources/2d_drafting_icon16.ico", UriKind.RelativeOrAbsolute));
            _designDataAndExchange      = new BitmapImage(new Uri(@"pack://application:,,,/PelviVan.Wpf.Controls;component/Resources/data_managament_icon16.ico", UriKind.RelativeOrAbsolute));
            _platforms                  = new BitmapImage(new Uri(@"pack://application:,,,/PelviVan.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Creates one static instance on the first call and returns it on every later call.
            // The instance the XAML parser built to call this method is not the one returned.
            return _converter ?? (_converter = new MainWindowIconProvider());
        }

        /// <summary>
        /// The optional parameters let code call Convert() with no arguments, and a null value just
        /// returns the default image. If anything inside throws, the input value is returned
        /// unchanged.
        /// </summary>
        public object Convert(object value = null, Type targetType = null, object parameter = null, CultureInfo culture = null)
        {
            try
            {
                BitmapImage image = _default;

                if (value is Window w)
                {
                    // This is a side effect: a Window that is passed in gets its Icon set here, in
                    // addition to the image being returned.
                    w.Icon = image;
                }

                return image;
            }
            catch (Exception)
            {
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public static Icon GetIcon() => new BitmapImage(new Uri(@"pack://application:,,,/PelviVan.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute)).ToIcon16();
    }
}
