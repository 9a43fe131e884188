/*
 * Code-behind for the edit-profile page: the constructor hides rows the configuration turns off,
 * and each tap handler preloads a picker with the view model's current value and opens it. Each OK
 * handler turns the picker's selection back into a value and hands it to a Change method on the
 * view model, which holds the user data.
 */
using SolsaTor.Core.Business;
using SolsaTor.Module.User.ViewModels;
using SolsaTor.UI.Views;
using System;
using System.Collections;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolsaTor.Module.User.Views
{
    public partial class EditUserInfoPage : ContentPageBase
    {
        /// <summary>
        /// Taken from the BindingContext once in the constructor; every handler reads and changes
        /// the user through it.
        /// </summary>
        private EditUserInfoPageViewModel _vm;

        public EditUserInfoPage()
        {
            // Runs first so the named element fields exist before the lines below touch them.
            InitializeComponent();

            btnCloseAccount.IsVisible = UserModule.Configuration.EnableCloseAccount;

            _vm = this.BindingContext as EditUserInfoPageViewModel;

            // Each row and its underline share one visibility; for the address only the container
            // is toggled.
            ContainerMobilePhone.IsVisible = UnderLineMobilePhone.IsVisible = BusinessController.Instance.EnablePhone;
            ContainerWeChat.IsVisible = UnderLineWeChat.IsVisible = UserModule.Configuration.UseWeChat;
            ContainerAddress.IsVisible = UserModule.Configuration.NeedAddress;

            AddressPicker.PopulateAddressCollection(_vm.User.UserLocation);
        }

        private void GenderTapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            GenderPicker.SelectedItem = _vm.Gender;
            GenderPicker.IsOpen = true;
        }

        private void GenderPicker_OkButtonClicked(object sender, Syncfusion.SfPicker.XForms.SelectionChangedEventArgs e)
        {
            _vm.ChangeGender((string)GenderPicker.SelectedItem);
        }

        private void BirthTapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (_vm.User != null)
            {
                // Columns are year, month and day as text, with only the day padded to two digits,
                // so month 3 and day 5 become "3" and "05".
                DatePicker.SelectedItem = new string[] {
                    _vm.User.Birth.Year.ToString(),
                    _vm.User.Birth.Month.ToString(),
                    _vm.User.Birth.Day.ToString("00")
                };

                DatePicker.IsOpen = true;
            }
        }

        private void DatePicker_OkButtonClicked(object sender, Syncfusion.SfPicker.XForms.SelectionChangedEventArgs e)
        {
            IList date = DatePicker.SelectedItem as IList;
            // Accepts only a three-part selection; int.Parse and the DateTime constructor throw if
            // a part is not numeric or the day does not exist in that month.
            if (date != null && date.Count == 3)
                _vm.ChangeBirth(new DateTime(int.Parse(date[0].ToString()), int.Parse(date[1].ToString()), int.Parse(date[2].ToString())));
        }

        private void AddressTapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            AddressPicker.IsOpen = true;
        }

        private void AddressPicker_OkButtonClicked(object sender, Syncfusion.SfPicker.XForms.SelectionChangedEventArgs e)
        {
            // Only the last value of the new selection reaches ChangeAddress.
            var list = e.NewValue as System.Collections.ObjectModel.ObservableCollection<object>;
            if (list != null && list.Count > 0)
                _vm.ChangeAddress(list.Last().ToString());
        }

        private void HeightTapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (_vm.User != null)
            {
                // The current height gets a cm suffix, e.g. 170 becomes "170cm"; weight below uses
                // kg the same way.
                HeightPicker.SelectedItem = $"{_vm.User.Height}cm";
                HeightPicker.IsOpen = true;
            }
        }

        private void HeightPicker_OkButtonClicked(object sender, Syncfusion.SfPicker.XForms.SelectionChangedEventArgs e)
        {
            _vm.ChangeHeight((string)HeightPicker.SelectedItem);
        }

        private void WeightTapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (_vm.User != null)
            {
                WeightPicker.SelectedItem = $"{_vm.User.Weight}kg";
                WeightPicker.IsOpen = true;
            }
        }

        private void WeightPicker_OkButtonClicked(object sender, Syncfusion.SfPicker.XForms.SelectionChangedEventArgs e)
        {
            _vm.ChangeWeight((string)WeightPicker.SelectedItem);
        }
    }
}
