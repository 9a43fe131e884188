using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace evvevo.Themes
{
    /// <summary>
    /// Gives a view the style its theme holds for it: the converter parameter names the view's file
    /// ("Pages/MyView.xaml"), and the style is the application resource "Theme" + that name + "Style"
    /// ("ThemeMyViewStyle"), looked up again whenever the theme changes; none when the theme has none.
    /// </summary>
    public class ThemeStaticResourceExtension : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var key = "Theme" + Path.GetFileNameWithoutExtension(parameter?.ToString() ?? "") + "Style";
            return Application.Current.Resources.TryGetValue(key, out var style) ? style : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
