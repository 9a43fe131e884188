/*
 * Formats a bound DateTime as year, month and day with Chinese date markers. Any other value,
 * including null, gives an empty string, and ConvertBack throws, so bindings must be one-way.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SolsaTor.Module.User.Converters
{
    public class DateToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime dt)
            {
                // The single M and d specifiers leave months and days unpadded, so month 3 prints
                // as 3, not 03.
                return dt.ToString("yyyy年M月d日");
            }
            else return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
