/*
 * Builds the popup's content on first navigation from two parameters, "Info" and
 * "DynamicPageType". An image popup gets a tap gesture on its image that calls ClickCommand. Any
 * other type gets an optional rating control and a two-button row added to Root. Both cases then
 * load the image from the info object and pass the parameters to PopupPageViewModel. The three
 * converters mask phone numbers, write validity text, and pick a user logo or a default icon.
 */
using evvevo.ViewModels;
using SelreLix.Core.Navigation;
using SelreLix.Xamarin.Navigation;
using Prism.Mvvm;
using Prism.Navigation;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupPage : INavigationAware
    {
        #region Private Fields
        private DynamicNavigationParameters _dynamicNavigationParameters;
        private DynamicPageType _dynamicPageType;
        #endregion

        public PopupPage()
        {
            InitializeComponent();
            // This runs on every resize. For example, a width of 600 gives 100 margin on the left
            // and right, so the grid from the XAML keeps two thirds of the width.
            SizeChanged += (s, e) => grid.Margin = new Thickness(Width / 6, 0);
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Controls are built only when the navigation mode is New. Other modes skip this, so
            // coming back to the page does not add a second set of controls to Root.
            if (parameters.GetNavigationMode() == NavigationMode.New)
            {
                // Both values must be present. Because of the short-circuit, the page type is not
                // read when "Info" is missing.
                if (parameters.TryGetValue("Info", out _dynamicNavigationParameters)
                    && parameters.TryGetValue("DynamicPageType", out _dynamicPageType))
                {

                    if (_dynamicPageType == DynamicPageType.Image)
                    {
                        TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                        // The binding resolves ClickCommand on the binding context that the image
                        // passes to its gesture recognizers.
                        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ClickCommand"));
                        cachedImage.GestureRecognizers.Add(tapGestureRecognizer);
                    }
                    else
                    {

                        // The rating is added to Root before the button row, so it comes first in
                        // Root's child order.
                        if (_dynamicPageType == DynamicPageType.Rating)
                        {
                            var rating = new Syncfusion.SfRating.XForms.SfRating()
                            {
                                RatingSettings = Application.Current.Resources["RatingSettings"] as Syncfusion.SfRating.XForms.SfRatingSettings,
								ReadOnly = false,
                                ItemSize = 27,
                                ItemSpacing = 5,
                                Style = Application.Current.Resources["SfRatingStyle"] as Style
                            };
                            rating.SetBinding(Syncfusion.SfRating.XForms.SfRating.ValueProperty, new Binding("Level"));
                            rating.Margin = new Thickness(0, 0, 0, 10);
                            Root.Children.Add(rating);
                        }
                        // This local grid hides the field that the constructor's SizeChanged
                        // handler uses, so the width-based margin never applies to this row.
                        var grid = new Grid()
                        {
                            ColumnDefinitions =
                        {
                            new ColumnDefinition(),
                            new ColumnDefinition()
                        }
                        };

                        var buttonCancel = new Syncfusion.XForms.Buttons.SfButton()
                        {
                            Text = "取消",
                            Style = Application.Current.Resources["SfButtonStyle"] as Style,
                        };
                        buttonCancel.SetBinding(Syncfusion.XForms.Buttons.SfButton.CommandProperty, new Binding("CancelCommand"));
                        // Cancel goes in column 0 and confirm in column 1. The two unsized column
                        // definitions split the width equally.
                        grid.Children.Add(buttonCancel, 0, 0);

                        var buttonOk = new Syncfusion.XForms.Buttons.SfButton()
                        {
                            Text = "确定",
                            Style = Application.Current.Resources["SfButtonStyle"] as Style
                        };
                        buttonOk.SetBinding(Syncfusion.XForms.Buttons.SfButton.CommandProperty, new Binding("ClickCommand"));
                        grid.Children.Add(buttonOk, 1, 0);

                        Root.Children.Add(grid);
                        // Root is made visible only in this non-image branch. An image popup
                        // leaves it as the XAML set it.
                        Root.IsVisible = true;
                    }
                }

                // This runs for every page type whenever "Info" was read, but only inside the
                // New-mode branch.
                if (_dynamicNavigationParameters != null)
                    cachedImage.Source = _dynamicNavigationParameters.image;
            }

            ((PopupPageViewModel)BindingContext).OnNavigatedTo(parameters.Convert());
        }
    }

    /// <summary>
    /// Shows phone numbers with the middle four digits hidden when CheckMobilePhone accepts them.
    /// </summary>
    public class MobilePhoneToStringConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                var phone = value.ToString();
                if (SolsaTor.Core.Common.Helpers.ValidationHelper.CheckMobilePhone(phone))
                {
                    // For example, "13812345678" gives "138" + "****" + "5678". Characters 3 to 6
                    // are replaced.
                    return phone.Substring(0, 3) + "****" + phone.Substring(7);
                }
                return value.ToString();
            }
            // A null value shows as an empty string. A number that fails the check is shown
            // unchanged.
            return "";
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack is not implemented, so this converter only works for one-way bindings.
            throw new System.NotImplementedException();
        }
    }

    public class ValidDateToStringConverter : IValueConverter
    {

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value and a value whose string is empty both get the fixed prompt text.
            if(value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return "点击开通vip解锁更多功能";
            }
            // Otherwise, the value's own string form is put after the prefix, with no date
            // formatting.
            return $"有效期至{value}";
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }

    class UserLogoToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A value that is not a UserInfo, or a UserInfo with an empty UserLogo, falls through
            // to the "my_icon_user" image name.
            if(value is SolsaTor.Core.User.UserInfo userinfo)
            {
                if(!string.IsNullOrEmpty(userinfo.UserLogo))
                {
                    return userinfo.UserLogo;
                }
            }
            return "my_icon_user";
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
