/*
 * Formats a height in centimetres as whole-number text for display; the conversion is one-way
 * only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SolsaTor.Module.User.Views
{
    public class HeightToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // "f0" rounds to no decimals, so 172.6 becomes "173cm". A null or non-double value
            // throws on unboxing.
            return ((double)value).ToString("f0") + "cm";
            
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
