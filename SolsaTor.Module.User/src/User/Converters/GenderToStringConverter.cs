/*
 * Maps Gender values to Chinese display labels and maps the labels back. Null and any gender other
 * than Male or Female display as the unknown label. ConvertBack accepts only the two exact labels;
 * any other text becomes Gender.Unknown.
 */
using System;
using System.Globalization;
using SolsaTor.Core.User;
using Xamarin.Forms;

namespace SolsaTor.Module.User.Converters
{
    public class GenderToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                switch ((Gender)value)
                {
                    case Gender.Male:
                        return "男";

                    case Gender.Female:
                        return "女";
                }
            }
            // This is reached for null and for any Gender value that has no case above, such as
            // Gender.Unknown.
            return "未知";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null and empty text map straight to Unknown without reaching the label comparison.
            if (value == null || string.IsNullOrEmpty(value.ToString())) return Gender.Unknown;
            else
            {
                switch (value.ToString())
                {
                    case "男":
                        return Gender.Male;

                    case "女":
                        return Gender.Female;
                }

                // Any text other than the two labels, including the unknown label itself, converts
                // to Gender.Unknown.
                return Gender.Unknown;
            }
        }
    }
}
