/*
 * Builds the carousel item template for PwdLoginPage and defines four one-way value converters for
 * its XAML bindings. The template turns each carousel item into a cropped image bound to the item
 * itself. One converter compares a bound LoginBoardType with a type named in the binding parameter
 * to drive visibility; one maps a password-hidden flag to an icon name; two map
 * VerifyMobilePhoneAction values to a page title and a button caption.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SolsaTor.Core.Business;
using SelreLix.Core.Services;
using SelreLix.Core.Navigation;
using SolsaTor.UI.Dialogs;
using SolsaTor.Module.Users.Enums;
using SolsaTor.UI.Views;
using Prism.Commands;
using SolsaTor.Module.Users.ViewModels;
using System.Globalization;

namespace SolsaTor.Module.Users.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PwdLoginPage : ContentPageBase
	{
        
        private void SetCarouselItemTemplate()
		{
            // Each item is bound directly as Image.Source through the "." path, so the carousel's
            // items must be values the Source property accepts; AspectFill crops to fill the cell.
            autoCarouselView.ItemTemplate = new DataTemplate(() =>
            {
                var image = new Image { Aspect = Aspect.AspectFill };
                image.SetBinding(Image.SourceProperty, new Binding("."));
                return image;
            });
		}
	}

    #region Converter

    public class LoginBoardTypeToVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // The parameter text is parsed as a LoginBoardType name; the result is true only when
            // it equals the bound value, and an unparsable parameter gives false.
            if (Enum.TryParse(parameter.ToString(), out LoginBoardType type))
                return type == (LoginBoardType)value;
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // Conversion back is never supported; these bindings work in one direction only.
            throw new NotImplementedException();
        }
    }

    public class IsPasswordToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // The bound value must be a bool: true gives the conceal icon name, false the show
            // icon name.
            return (bool)value ? "pwdLoginPage_icon_Conceal" : "pwdLoginPage_icon_Show";
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class VerifyMobilePhoneActionToTitleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Actions other than Login and ChangeMobilePhone fall through to the enum member's
            // name.
            switch ((VerifyMobilePhoneAction)value)
            {
                case VerifyMobilePhoneAction.Login:
                    return "输入验证码";
                case VerifyMobilePhoneAction.ChangeMobilePhone:
                    return "验证手机号";
            }
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class VerifyMobilePhoneActionToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((VerifyMobilePhoneAction)value)
            {
                case VerifyMobilePhoneAction.Login:
                    // The spaces widen the two-character login caption on the button.
                    return "登    录";
                case VerifyMobilePhoneAction.ChangeMobilePhone:
                    return "下一步";
            }
            return value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    #endregion
}
