/*
 * Code-behind for a coupon list cell that redeems an exchange coupon through the service, plus a
 * converter that formats a validity date label. Update copies the base class's icon, button image,
 * enabled state, text colour and background onto the named XAML elements. A tap sends the bound
 * coupon to the service and updates it only on success.
 */
using SolsaTor.Core.HCService;
using SolsaTor.Core.Web;
using SolsaTor.UI.Dialogs;
using Prism.Mvvm;
using Syncfusion.XForms.Buttons;
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExchangeCouponViewCell : CouponViewCellBase
    {
        public ExchangeCouponViewCell()
        {
            InitializeComponent();
            // Set after InitializeComponent; this cell uses blue where the cash-reduction cell
            // uses orange.
            COLOR_ENABLE = Color.FromHex("#007AFF");
        }

        protected override void Update()
        {
            base.Update();

            ImageIcon.Source = Icon;

            ButtonUse.Source = ImageButton;
            ButtonUse.IsEnabled = IsEnabled;

            LabelFreeDays.TextColor =
            Label1.TextColor =
            Label2.TextColor = LabelMemo.TextColor = 
            LabelValidDate.TextColor = TextColor;

            ImageBackground.Source = Background;
        }

        protected async override void Button_Clicked(object sender, EventArgs e)
        {
            // Only a bound Coupon that reports CanUse is sent; with any other binding context the
            // tap does nothing.
            if (BindingContext is Coupon coupon && coupon.CanUse())
            {
                var result = await HCServiceController.Instance.UseCoupon(coupon.couponCode);
                // A non-empty Message counts as failure: the snackbar shows it after the fixed
                // failure prefix, and the coupon is left unchanged.
                if (!string.IsNullOrEmpty(result.Message))
                {
                    await Dialog.SnackbarAsync($"使用优惠券失败。{result.Message}", 0);
                    return;
                }else
                {
                    // On success the coupon is marked used locally, then user info is reloaded
                    // from the service.
                    coupon.Use();
                    await HCServiceController.Instance.GetUserInfoAsync();
                }
            }
        }

    }

    public class ValidDateToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, or a value whose text is empty, gives a dash placeholder after the valid-until
            // prefix.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return "有效期至 -";
            }

            if (value is DateTime)
            {
                var date = (DateTime)value;
                return $"有效期至 {date:yyyy年MM月dd日}";
            }

            // Values that are not DateTime, such as preformatted strings, appear as their ToString
            // text.
            return $"有效期至 {value}";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
