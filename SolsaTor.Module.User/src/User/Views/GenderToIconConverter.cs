/*
 * Turns a Gender value into a lowercase icon resource name, so Male becomes "icon_male". Null and
 * any other Gender value give null. The conversion is one-way only.
 */
using System;
using SolsaTor.Core.User;
using Xamarin.Forms;

namespace SolsaTor.Module.User.Views
{
    public class GenderToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // Unboxes the value, so a value that is not a Gender throws here rather than
                // returning null.
                switch ((Gender)value)
                {
                    case Gender.Male:
                    case Gender.Female:
                        return ("Icon_" + ((Gender)value).ToString()).ToLower();
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
