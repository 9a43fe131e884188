/*
 * Code-behind for the profile editing page. On construction it seeds the date and address pickers
 * from the current user, resizes and repositions controls for landscape screens, and shows the
 * address row and back button according to configuration and the navigation path. Picker taps open
 * the pickers, and their OK handlers write the chosen birth date or address back into the view
 * model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolsaTor.Core.User;
using SolsaTor.Module.User.ViewModels;
using SolsaTor.UI.Views;
using Syncfusion.SfPicker.XForms;
using Xamarin.Essentials;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolsaTor.Module.User.Views
{
    public partial class UpdateUserInfoPage : ContentPageBase
    {
        /// <summary>
        /// Taken from BindingContext in the constructor and used by every handler, so the view
        /// model must be bound before construction finishes.
        /// </summary>
        UpdateUserInfoPageViewModel _vm;
        public UpdateUserInfoPage()
        {
            InitializeComponent();
            var user = UserController.Instance.CurrentUserInfo;
           
            if (user != null)
            {
                var date = user.Birth;
                // Month is unpadded and day is two digits, so a birth of 1990-03-05 seeds {"1990",
                // "3", "05"}.
                DatePicker.SelectedItem = date != null ? new string[] { user.Birth.Year.ToString(), user.Birth.Month.ToString(), user.Birth.Day.ToString("00") } : new string[] { "1970", "1", "1" };
                AddressPicker.PopulateAddressCollection(user.UserLocation);
            }
            
            _vm = this.BindingContext as UpdateUserInfoPageViewModel;
            var displayInfo = DeviceDisplay.MainDisplayInfo;
            switch (displayInfo.Orientation)
            {
                case DisplayOrientation.Unknown:
                    break;
                case DisplayOrientation.Portrait:
                    break;
                // Applied only once, at construction, so rotating the device afterwards does not
                // reapply or undo these sizes.
                case DisplayOrientation.Landscape:
                    UpImageButton.HeightRequest = 40;
                    UpImageButton.WidthRequest = 40;
                    UpLabelNickName.FontSize = 14;
                    UpLabelBirth.FontSize = 14;
                    UpLabelGenders.FontSize = 14;
                    LabelBirth.VerticalOptions = LayoutOptions.Center;

                    UpLabelNickName.HorizontalOptions = LayoutOptions.Start;
                    UpLabelNickName.Margin = new Thickness(18, 25, 18, 0);
                    titleAddress.FontSize = 14;
                    titleAddress.Margin = new Thickness(18, 5, 18, 0);
                    UpLabelBirth.Margin = new Thickness(18, 25, 18, 0);
                    UpLabelGenders.Margin = new Thickness(18, 25, 18, 0);
                    
                    UpNickName.Margin = new Thickness(18, 5, 18, 0);
                    UpBirth.Margin = new Thickness(18, 5, 18, 0);

                    UpLabel.FontAttributes = FontAttributes.Bold;
                    UpGenders.Margin = new Thickness(9, 5, 9, 0); 
                    
                    
                    UpLabelBirth.HorizontalOptions = LayoutOptions.Start;
                    UpLabelGenders.HorizontalOptions = LayoutOptions.Start;
                    
                    UpStackLayout.Margin = new Thickness(310,0,310,0);

                    UpSfButton.CornerRadius = new Thickness(7);
                    UpSfButton.Margin =new Thickness(440,58,440,15);
                    UpSfButton.FontSize = 16;
                    UpSfButton.HeightRequest = 40;
                    
                    
                    UpNickName.HeightRequest = 30;
                    UpBirth.HeightRequest = 30;
                    containerAddress.HeightRequest = 30;
                    UpImageButton.Margin = new Thickness(20,10,0,0);
                    break;
            }
           
            
            // Title and container are hidden together when the module configuration does not need
            // an address.
            titleAddress.IsVisible = containerAddress.IsVisible = UserModule.Configuration.NeedAddress;
            // The back image button is shown only when the navigation path contains "LoginPage".
            UpImageButton.IsVisible = _vm.NavigationService.GetNavigationUriPath().Contains("LoginPage");
        }

        private void BirthTapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Reseeds the picker from the view model each time, so it opens on the last confirmed
            // birth date.
            DatePicker.SelectedItem = new List<string> { _vm.Birth.Year.ToString(), _vm.Birth.Month.ToString(), _vm.Birth.Day.ToString("00") };
            DatePicker.IsOpen = true;
        }

        private void DatePicker_OkButtonClicked(object sender, Syncfusion.SfPicker.XForms.SelectionChangedEventArgs e)
        {
            var selected = DatePicker.SelectedItem as System.Collections.IList;
            // Only a three-part selection is applied; {"1990","3","05"} becomes 1990-03-05.
            // Non-numeric parts or an impossible date throw instead of being ignored.
            if (selected != null && selected.Count == 3)
                _vm.Birth = new DateTime(int.Parse(selected[0].ToString()), int.Parse(selected[1].ToString()), int.Parse(selected[2].ToString()));
        }

        private void AddressTapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            AddressPicker.IsOpen = true;
        }

        private void AddressPicker_OkButtonClicked(object sender, Syncfusion.SfPicker.XForms.SelectionChangedEventArgs e)
        {
            // The last element of the new selection is used as the address; an empty or missing
            // selection clears it.
            var selected = e.NewValue as System.Collections.ObjectModel.ObservableCollection<object>;
            if (selected != null && selected.Count > 0)
                _vm.Address = selected.Last().ToString();
            else
                _vm.Address = string.Empty;
        }
    }
}
