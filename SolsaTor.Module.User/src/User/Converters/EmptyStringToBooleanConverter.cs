/*
 * Turns whether a value's text is empty into a boolean. The parameter picks the sense: if it is
 * null or "true" in any letter case, empty text gives true; any other parameter inverts the
 * result.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SolsaTor.Module.User.Converters
{
    public class EmptyStringToBooleanConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var isEmpty = parameter == null || parameter.ToString().ToLower() == "true";
            var isStringEmpty = value == null || string.IsNullOrEmpty(value.ToString());
            // This is true exactly when emptiness matches the requested sense. For example, value
            // "" with parameter "false" gives isStringEmpty true and isEmpty false, so the result
            // is false.
            return isStringEmpty && isEmpty || !isStringEmpty && !isEmpty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
