using System;
using System.Globalization;
using Xamarin.Forms;

namespace evvevo.Views
{
    /// <summary>The picture of an audio scheme mode's button: "home_scheme_" and the mode's name in lower case.</summary>
    public class AudioPlanModeToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? null : ImageSource.FromFile("home_scheme_" + value.ToString().ToLowerInvariant());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>An enum value as its name, which the scheme command parses back.</summary>
    public class EnumToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
