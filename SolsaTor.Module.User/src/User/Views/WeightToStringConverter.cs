/*
 * Formats a weight in kilograms as whole-number text for display; the conversion is one-way only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SolsaTor.Module.User.Views
{
    public class WeightToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // "f0" rounds to no decimals, so 64.5 becomes "65kg". A null or non-double value
            // throws on unboxing.
            return ((double)value).ToString("f0") + "kg";

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
