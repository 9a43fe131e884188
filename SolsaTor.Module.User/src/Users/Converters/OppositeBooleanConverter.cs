/*
 * Value converter that inverts a boolean for bindings, so true becomes false; a null or non-bool
 * value makes the cast throw.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SolsaTor.Module.Users.Converters {
    public class OppositeBooleanConverter:IValueConverter {
        public object Convert(object value,Type targetType,object parameter,CultureInfo culture) {
            return !(bool)value;
        }

        public object ConvertBack(object value,Type targetType,object parameter,CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
