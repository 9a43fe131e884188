using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Controls
{
    /// <summary>
    /// One price plan of the service list: its title and description, its badge and its price, all
    /// bound to the plan (an HCServiceItem).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServiceListItem : ContentView
    {
        public ServiceListItem()
        {
            InitializeComponent();
        }
    }

    /// <summary>A price in yuan, as "¥19.90"; nothing when there is no price.</summary>
    public class OrgFeeToStringConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value is float fee ? $"¥{fee:0.00}" : "";
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
