using SelreLix.Core.Navigation;
using SolsaTor.UI.Views;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SolsaTor.Module.User.Controls;

namespace SolsaTor.Module.Users.Views
{
    public partial class PwdLoginPage : ContentPageBase
    {
        public PwdLoginPage()
        {
            // Must run first, since autoCarouselView exists only after the XAML is loaded.
            InitializeComponent();

            // Seven image keys, in display order; the carousel shows one per item and its
            // indicator gets one position for each, so adding or removing a key changes the cycle
            // length.
            autoCarouselView.ItemsSource = new List<string>() { "pwdLoginPage_background_one", "pwdLoginPage_background_two", "pwdLoginPage_background_three", "pwdLoginPage_background_four", "pwdLoginPage_background_five", "pwdLoginPage_background_six", "pwdLoginPage_background_seven" };
            SetCarouselItemTemplate();
        }

        // The pictures turn only while the page is shown; a page left or closed stops the
        // carousel's timer, and one shown again starts it.
        protected override void InternalOnNavigatedTo(AppNavigationParameters parameters)
        {
            base.InternalOnNavigatedTo(parameters);
            autoCarouselView.AutoScroll = true;
        }

        protected override void InternalOnNavigatedFrom(AppNavigationParameters parameters)
        {
            base.InternalOnNavigatedFrom(parameters);
            autoCarouselView.AutoScroll = false;
        }
    }
}
