using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolsaTor.Module.Sleep.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SleepSettingsPage : SolsaTor.UI.Views.ContentPageBase
    {
        /// <summary>
        /// The wake-up time and the sleep switches, bound to the shared sleep configuration.
        /// </summary>
        public SleepSettingsPage()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Wake-up time in minutes after midnight to the time picker's time and back; an unset time
    /// (-1) shows as 00:00.
    /// </summary>
    public class AwakeTimeToTimeSpanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (int)value < 0 ? TimeSpan.Zero : TimeSpan.FromMinutes((int)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var time = (TimeSpan)value;
            return time.Hours * 60 + time.Minutes;
        }
    }
}
