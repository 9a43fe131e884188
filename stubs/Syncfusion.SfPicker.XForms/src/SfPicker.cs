// Stand-in for Syncfusion.SfPicker.XForms' SfPicker: columns of items to pick from (ItemsSource is
// one list, or a list of lists for several columns), the selection (SelectedItem, two-way: the
// item, or an ObservableCollection<object> with one item per column), and in Dialog mode a dialog
// shown while IsOpen whose OK button raises OkButtonClicked with the old and new selection and
// whose Cancel button puts the old selection back. Its column pickers and OK/Cancel buttons are
// plain Forms views in Content, tapped as any button is.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Resources;
using Xamarin.Forms;

namespace Syncfusion.SfPicker.XForms
{
    public enum PickerMode
    {
        Default,
        Dialog,
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; }
    }

    /// <summary>Where the picker's own texts (its OK and Cancel buttons) come from.</summary>
    public static class PickerResourceManager
    {
        public static ResourceManager Manager { get; set; }

        internal static string GetString(string key)
        {
            try
            {
                return Manager?.GetString(key) ?? key;
            }
            catch (MissingManifestResourceException)
            {
                return key;
            }
        }
    }

    public class SfPicker : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(SfPicker), propertyChanged: (b, o, n) => ((SfPicker)b).BuildColumns());

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfPicker), null, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((SfPicker)b).ShowSelection());

        public static readonly BindableProperty IsOpenProperty =
            BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(SfPicker), false, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((SfPicker)b).OnIsOpenChanged((bool)n));

        public static readonly BindableProperty PickerModeProperty =
            BindableProperty.Create(nameof(PickerMode), typeof(PickerMode), typeof(SfPicker), PickerMode.Default, propertyChanged: (b, o, n) => ((SfPicker)b).UpdateVisibility());

        /// <summary>
        /// Only stored: no header or column header is drawn in this stub, so this colour and
        /// ColumnHeaderBackgroundColor have no visible effect, unlike the library, whose header
        /// bars use them.
        /// </summary>
        public static readonly BindableProperty HeaderBackgroundColorProperty =
            BindableProperty.Create(nameof(HeaderBackgroundColor), typeof(Color), typeof(SfPicker), Color.Default);

        public static readonly BindableProperty ColumnHeaderBackgroundColorProperty =
            BindableProperty.Create(nameof(ColumnHeaderBackgroundColor), typeof(Color), typeof(SfPicker), Color.Default);

        public static readonly BindableProperty SelectedItemTextColorProperty =
            BindableProperty.Create(nameof(SelectedItemTextColor), typeof(Color), typeof(SfPicker), Color.Black);

        public static readonly BindableProperty OKButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(OKButtonBackgroundColor), typeof(Color), typeof(SfPicker), Color.Default);

        public static readonly BindableProperty OKButtonTextColorProperty =
            BindableProperty.Create(nameof(OKButtonTextColor), typeof(Color), typeof(SfPicker), Color.Default);

        public static readonly BindableProperty CancelButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(CancelButtonBackgroundColor), typeof(Color), typeof(SfPicker), Color.Default);

        public static readonly BindableProperty CancelButtonTextColorProperty =
            BindableProperty.Create(nameof(CancelButtonTextColor), typeof(Color), typeof(SfPicker), Color.Default);

        private readonly StackLayout _columns = new StackLayout { Orientation = StackOrientation.Horizontal };
        private object _selectionWhenOpened;
        private bool _updating;

        public SfPicker()
        {
            var ok = new Button { Text = PickerResourceManager.GetString("OK") };
            ok.SetBinding(Button.BackgroundColorProperty, new Binding(nameof(OKButtonBackgroundColor), source: this));
            ok.SetBinding(Button.TextColorProperty, new Binding(nameof(OKButtonTextColor), source: this));
            ok.Clicked += (s, e) => Accept();
            var cancel = new Button { Text = PickerResourceManager.GetString("Cancel") };
            cancel.SetBinding(Button.BackgroundColorProperty, new Binding(nameof(CancelButtonBackgroundColor), source: this));
            cancel.SetBinding(Button.TextColorProperty, new Binding(nameof(CancelButtonTextColor), source: this));
            cancel.Clicked += (s, e) => Cancel();
            var footer = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.End, Children = { cancel, ok } };
            Content = new StackLayout { Children = { _columns, footer } };
            UpdateVisibility();
        }

        /// <summary>
        /// The library also raises CancelButtonClicked; this stub has no such event, and Cancel
        /// only restores the selection and closes.
        /// </summary>
        public event EventHandler<SelectionChangedEventArgs> OkButtonClicked;

        public object ItemsSource
        {
            get => GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        public PickerMode PickerMode
        {
            get => (PickerMode)GetValue(PickerModeProperty);
            set => SetValue(PickerModeProperty, value);
        }

        public Color HeaderBackgroundColor
        {
            get => (Color)GetValue(HeaderBackgroundColorProperty);
            set => SetValue(HeaderBackgroundColorProperty, value);
        }

        public Color ColumnHeaderBackgroundColor
        {
            get => (Color)GetValue(ColumnHeaderBackgroundColorProperty);
            set => SetValue(ColumnHeaderBackgroundColorProperty, value);
        }

        public Color SelectedItemTextColor
        {
            get => (Color)GetValue(SelectedItemTextColorProperty);
            set => SetValue(SelectedItemTextColorProperty, value);
        }

        public Color OKButtonBackgroundColor
        {
            get => (Color)GetValue(OKButtonBackgroundColorProperty);
            set => SetValue(OKButtonBackgroundColorProperty, value);
        }

        public Color OKButtonTextColor
        {
            get => (Color)GetValue(OKButtonTextColorProperty);
            set => SetValue(OKButtonTextColorProperty, value);
        }

        public Color CancelButtonBackgroundColor
        {
            get => (Color)GetValue(CancelButtonBackgroundColorProperty);
            set => SetValue(CancelButtonBackgroundColorProperty, value);
        }

        public Color CancelButtonTextColor
        {
            get => (Color)GetValue(CancelButtonTextColorProperty);
            set => SetValue(CancelButtonTextColorProperty, value);
        }

        /// <summary>A list of lists (not of strings) is one column per inner list.</summary>
        private bool IsMultiColumn => ItemsSource is IList list && list.Count > 0 && list.Cast<object>().All(c => c is IList && !(c is string));

        private void BuildColumns()
        {
            _columns.Children.Clear();
            if (!(ItemsSource is IList items)) return;
            var columns = IsMultiColumn ? items.Cast<IList>().ToList() : new[] { items }.ToList();
            foreach (var column in columns)
            {
                var picker = new Picker { ItemsSource = column, HorizontalOptions = LayoutOptions.FillAndExpand };
                picker.SetBinding(Picker.TextColorProperty, new Binding(nameof(SelectedItemTextColor), source: this));
                picker.SelectedIndexChanged += (s, e) => TakeSelection();
                _columns.Children.Add(picker);
            }
            ShowSelection();
        }

        /// <summary>Puts SelectedItem into the columns.</summary>
        private void ShowSelection()
        {
            if (_updating) return;
            _updating = true;
            try
            {
                var pickers = _columns.Children.Cast<Picker>().ToList();
                var values = IsMultiColumn ? (SelectedItem as IList)?.Cast<object>().ToList() : new[] { SelectedItem }.ToList();
                for (var i = 0; i < pickers.Count; i++)
                {
                    var value = values != null && i < values.Count ? values[i] : null;
                    pickers[i].SelectedIndex = IndexOf(pickers[i].ItemsSource, value);
                }
            }
            finally
            {
                _updating = false;
            }
        }

        /// <summary>Makes SelectedItem what the columns show.</summary>
        private void TakeSelection()
        {
            if (_updating) return;
            _updating = true;
            try
            {
                var pickers = _columns.Children.Cast<Picker>().ToList();
                SelectedItem = IsMultiColumn
                    ? new ObservableCollection<object>(pickers.Select(p => p.SelectedItem))
                    : pickers.FirstOrDefault()?.SelectedItem;
            }
            finally
            {
                _updating = false;
            }
        }

        private static int IndexOf(IList items, object value)
        {
            if (items == null || value == null) return -1;
            for (var i = 0; i < items.Count; i++)
            {
                if (Equals(items[i], value) || Equals(items[i]?.ToString(), value.ToString())) return i;
            }
            return -1;
        }

        private void OnIsOpenChanged(bool isOpen)
        {
            if (isOpen) _selectionWhenOpened = SelectedItem;
            UpdateVisibility();
        }

        /// <summary>
        /// Dialog mode only hides the content until IsOpen is set; unlike the library, no separate
        /// popup or overlay is shown, and the columns and buttons appear in place in the page's
        /// layout.
        /// </summary>
        private void UpdateVisibility() => Content.IsVisible = PickerMode != PickerMode.Dialog || IsOpen;

        private void Accept()
        {
            OkButtonClicked?.Invoke(this, new SelectionChangedEventArgs(_selectionWhenOpened, SelectedItem));
            IsOpen = false;
        }

        private void Cancel()
        {
            SelectedItem = _selectionWhenOpened;
            IsOpen = false;
        }
    }
}
