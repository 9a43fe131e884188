using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SolsaTor.Core.User;
using Syncfusion.SfPicker.XForms;

namespace SolsaTor.Module.User.Controls
{
    /// <summary>
    /// Place of residence picker: a column for city or countryside and a column of the places
    /// AddressHelper names there. The last column is the address itself, e.g. {"农村","二类农村"}.
    /// </summary>
    public class CustomAddressPicker : SfPicker
    {
        private const string CITY = "城市";
        private const string VILLAGE = "农村";

        public CustomAddressPicker()
        {
            PopulateAddressCollection(null);
        }

        /// <summary>
        /// Shows the places of the address's area and selects it; an unknown or empty address
        /// selects the first city entry.
        /// </summary>
        public void PopulateAddressCollection(string address)
        {
            var area = AddressHelper.AddressVillage.ContainsValue(address) ? VILLAGE : CITY;
            var places = PlacesOf(area);
            ItemsSource = new ObservableCollection<object>
            {
                new ObservableCollection<object> { CITY, VILLAGE },
                new ObservableCollection<object>(places),
            };
            SelectedItem = new ObservableCollection<object> { area, places.Contains(address) ? address : places[0] };
        }

        /// <summary>
        /// When another area is chosen, its places replace those of the last one.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == SelectedItemProperty.PropertyName && SelectedItem is IList selected && selected.Count == 2
                && selected[0] is string area && !PlacesOf(area).Contains(selected[1] as string))
            {
                PopulateAddressCollection(PlacesOf(area)[0]);
            }
        }

        private static List<string> PlacesOf(string area)
        {
            return (area == VILLAGE ? AddressHelper.AddressVillage : AddressHelper.AddressCity).Values.ToList();
        }
    }
}
