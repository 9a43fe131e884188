/*
 * Sets up a tab page whose VIP card is styled from the view model's IsVip flag. The constructor
 * hides the Wi-Fi frame, sizes the title image on each non-zero resize, and styles the card when
 * the binding context is a MyViewModel and whenever that model raises a change for IsVip.
 * UpdateVipCard does the styling.
 */
using evvevo.ViewModels;
using SolsaTor.Core.Business;
using SolsaTor.UI.Views;
using SelreLix.Core.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyView : TabItemViewBase
    {
        public MyView()
        {
            InitializeComponent();
            frameWifi.IsVisible = false;
            SizeChanged += (sender, e) =>
            {
                // SizeChanged can fire before layout with a zero size; such events are skipped.
                if (this.Width > 0 && this.Height > 0)
                {
                    // Brings the title image down to the card's vertical middle, e.g. card Y 100
                    // and height 80 give 140.
                    imageTitle.HeightRequest = cardVIP.Y + cardVIP.Height / 2;
                    // The card shows only on Android and only while no manual server address is
                    // set (null or empty).
                    cardVIP.IsVisible = Xamarin.Essentials.DeviceInfo.Platform == Xamarin.Essentials.DevicePlatform.Android && string.IsNullOrEmpty(BusinessController.Instance.ManualServerAddress);
                }
            };
            // AutowireViewModel sets the view model inside InitializeComponent, before this handler
            // is subscribed, so it is also applied to the view model already set.
            System.EventHandler onBindingContextChanged = (sender, e) =>
            {
                var view = BindingContext;
                // Any other binding context leaves the card as the XAML defines it.
                if (view is MyViewModel model)
                {
                    UpdateVipCard(model.IsVip);
                    // Keeps the card in step when IsVip changes after binding.
                    model.PropertyChanged += (s, e1) =>
                    {
                        if (e1.PropertyName == nameof(model.IsVip))
                        {
                            UpdateVipCard(model.IsVip);
                        }
                    };
                }
            };
            BindingContextChanged += onBindingContextChanged;
            onBindingContextChanged(this, System.EventArgs.Empty);
        }
        /// <summary>
        /// Both branches set the same properties, so either state fully replaces the other.
        /// </summary>
        private void UpdateVipCard(bool isVip)
        {
            if (isVip)
            {
                iconVip.Text = "\udb85\udfdd";
                iconVip.TextColor = Color.FromHex("#FBD6AA");
                labelTitle.TextColor = Color.FromHex("#FAD5A9");
                boxViewTitle.Color = Color.FromHex("#C5A98C");
                boxViewTitle.Opacity = 0.32d;
                labelVip.Text = "会员vip";
                labelVip.TextColor = Color.FromHex("#D3BEA4");
                labelValidDate.TextColor = Color.FromHex("#A68D77");
                btnVip.Text = "立即续费";
            }
            else
            {
                iconVip.Text = "\udb81\udccf";
                iconVip.TextColor = Color.FromHex("#BDBDBD");
                labelTitle.TextColor = Color.FromHex("#C7C2BE");
                boxViewTitle.Color = Color.FromHex("#706D6C");
                boxViewTitle.Opacity = 1d;
                labelVip.Text = "普通用户";
                labelVip.TextColor = Color.FromHex("#C7C2BE");
                labelValidDate.TextColor = Color.FromHex("#939393");
                btnVip.Text = "开通会员";

            }
        }
    }
}
