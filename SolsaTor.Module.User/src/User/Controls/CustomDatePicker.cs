using System;
using System.Collections.ObjectModel;
using System.Linq;
using Syncfusion.SfPicker.XForms;

namespace SolsaTor.Module.User.Controls
{
    /// <summary>
    /// Birth date picker with a year, a month and a two-digit day column, so 1990-03-05 is selected
    /// as {"1990","3","05"}. Every month offers 31 days; the page rejects a day its month lacks.
    /// </summary>
    public class CustomDatePicker : SfPicker
    {
        private const int FIRST_YEAR = 1900;

        public CustomDatePicker()
        {
            ItemsSource = new ObservableCollection<object>
            {
                new ObservableCollection<object>(Enumerable.Range(FIRST_YEAR, DateTime.Now.Year - FIRST_YEAR + 1).Select(year => (object)year.ToString())),
                new ObservableCollection<object>(Enumerable.Range(1, 12).Select(month => (object)month.ToString())),
                new ObservableCollection<object>(Enumerable.Range(1, 31).Select(day => (object)day.ToString("00"))),
            };
        }
    }
}
