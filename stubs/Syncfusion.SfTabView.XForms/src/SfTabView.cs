// Stand-in for Syncfusion.SfTabView.XForms' SfTabView and SfTabItem: a header strip (top or
// bottom) with one header per item showing its font icon and/or title as DisplayMode says, and the
// content of the selected item below or above it; tapping a header selects its item. Every item's
// content stays in the page (hidden unless selected), so bindings and view models reach all tabs.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Syncfusion.XForms.TabView
{
    public enum TabDisplayMode
    {
        Text,
        Image,
        ImageWithText,
        NoHeader,
    }

    public enum TabHeaderPosition
    {
        Top,
        Bottom,
    }

    public class SelectionIndicatorSettings : BindableObject
    {
        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(SelectionIndicatorSettings), Color.FromHex("#2196F3"));

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }
    }

    public class TabItemCollection : ObservableCollection<SfTabItem>
    {
    }

    public class SfTabItem : ContentView
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(SfTabItem), string.Empty);

        public static readonly BindableProperty IconFontProperty =
            BindableProperty.Create(nameof(IconFont), typeof(string), typeof(SfTabItem), string.Empty);

        public static readonly BindableProperty TitleFontFamilyProperty =
            BindableProperty.Create(nameof(TitleFontFamily), typeof(string), typeof(SfTabItem));

        public static readonly BindableProperty TitleFontSizeProperty =
            BindableProperty.Create(nameof(TitleFontSize), typeof(double), typeof(SfTabItem), 14d);

        public static readonly BindableProperty TitleFontColorProperty =
            BindableProperty.Create(nameof(TitleFontColor), typeof(Color), typeof(SfTabItem), Color.Gray);

        public static readonly BindableProperty FontIconFontFamilyProperty =
            BindableProperty.Create(nameof(FontIconFontFamily), typeof(string), typeof(SfTabItem));

        public static readonly BindableProperty FontIconFontSizeProperty =
            BindableProperty.Create(nameof(FontIconFontSize), typeof(double), typeof(SfTabItem), 20d);

        public static readonly BindableProperty FontIconFontColorProperty =
            BindableProperty.Create(nameof(FontIconFontColor), typeof(Color), typeof(SfTabItem), Color.Gray);

        public static readonly BindableProperty SelectionColorProperty =
            BindableProperty.Create(nameof(SelectionColor), typeof(Color), typeof(SfTabItem), Color.FromHex("#2196F3"));

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string IconFont
        {
            get => (string)GetValue(IconFontProperty);
            set => SetValue(IconFontProperty, value);
        }

        public string TitleFontFamily
        {
            get => (string)GetValue(TitleFontFamilyProperty);
            set => SetValue(TitleFontFamilyProperty, value);
        }

        public double TitleFontSize
        {
            get => (double)GetValue(TitleFontSizeProperty);
            set => SetValue(TitleFontSizeProperty, value);
        }

        public Color TitleFontColor
        {
            get => (Color)GetValue(TitleFontColorProperty);
            set => SetValue(TitleFontColorProperty, value);
        }

        public string FontIconFontFamily
        {
            get => (string)GetValue(FontIconFontFamilyProperty);
            set => SetValue(FontIconFontFamilyProperty, value);
        }

        public double FontIconFontSize
        {
            get => (double)GetValue(FontIconFontSizeProperty);
            set => SetValue(FontIconFontSizeProperty, value);
        }

        public Color FontIconFontColor
        {
            get => (Color)GetValue(FontIconFontColorProperty);
            set => SetValue(FontIconFontColorProperty, value);
        }

        public Color SelectionColor
        {
            get => (Color)GetValue(SelectionColorProperty);
            set => SetValue(SelectionColorProperty, value);
        }
    }

    [ContentProperty(nameof(Items))]
    public class SfTabView : ContentView
    {
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfTabView), 0, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((SfTabView)b).UpdateSelection());

        /// <summary>
        /// VisibleHeaderCount is never read in this stub, which gives every header an equal star
        /// column; Syncfusion's control shows only that many headers at once and scrolls to the
        /// rest.
        /// </summary>
        public static readonly BindableProperty VisibleHeaderCountProperty =
            BindableProperty.Create(nameof(VisibleHeaderCount), typeof(int), typeof(SfTabView), -1);

        public static readonly BindableProperty TabHeaderBackgroundColorProperty =
            BindableProperty.Create(nameof(TabHeaderBackgroundColor), typeof(Color), typeof(SfTabView), Color.White);

        /// <summary>
        /// EnableVirtualization has no effect in this stub, because OnItemsChanged adds every
        /// item's content to the page; Syncfusion's control loads a tab's content only when it is
        /// needed.
        /// </summary>
        public static readonly BindableProperty EnableVirtualizationProperty =
            BindableProperty.Create(nameof(EnableVirtualization), typeof(bool), typeof(SfTabView), false);

        /// <summary>
        /// This stub has no swipe gesture, so it ignores EnableSwiping; in Syncfusion's control
        /// this property lets the user swipe between tabs.
        /// </summary>
        public static readonly BindableProperty EnableSwipingProperty =
            BindableProperty.Create(nameof(EnableSwiping), typeof(bool), typeof(SfTabView), true);

        public static readonly BindableProperty DisplayModeProperty =
            BindableProperty.Create(nameof(DisplayMode), typeof(TabDisplayMode), typeof(SfTabView), TabDisplayMode.Text, propertyChanged: (b, o, n) => ((SfTabView)b).BuildHeaders());

        public static readonly BindableProperty TabHeaderPositionProperty =
            BindableProperty.Create(nameof(TabHeaderPosition), typeof(TabHeaderPosition), typeof(SfTabView), TabHeaderPosition.Top, propertyChanged: (b, o, n) => ((SfTabView)b).PlaceHeader());

        /// <summary>
        /// This stub never draws the indicator color and shows selection only through header text
        /// colors; Syncfusion's control draws a selection indicator in this color.
        /// </summary>
        public static readonly BindableProperty SelectionIndicatorSettingsProperty =
            BindableProperty.Create(nameof(SelectionIndicatorSettings), typeof(SelectionIndicatorSettings), typeof(SfTabView), null, defaultValueCreator: b => new SelectionIndicatorSettings());

        private readonly Grid _layout = new Grid { RowSpacing = 0 };
        private readonly Grid _header = new Grid { ColumnSpacing = 0 };
        private readonly Grid _body = new Grid();

        public SfTabView()
        {
            _header.SetBinding(BackgroundColorProperty, new Binding(nameof(TabHeaderBackgroundColor), source: this));
            _layout.Children.Add(_header);
            _layout.Children.Add(_body);
            Content = _layout;
            Items.CollectionChanged += OnItemsChanged;
            PlaceHeader();
        }

        public TabItemCollection Items { get; } = new TabItemCollection();

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public int VisibleHeaderCount
        {
            get => (int)GetValue(VisibleHeaderCountProperty);
            set => SetValue(VisibleHeaderCountProperty, value);
        }

        public Color TabHeaderBackgroundColor
        {
            get => (Color)GetValue(TabHeaderBackgroundColorProperty);
            set => SetValue(TabHeaderBackgroundColorProperty, value);
        }

        public bool EnableVirtualization
        {
            get => (bool)GetValue(EnableVirtualizationProperty);
            set => SetValue(EnableVirtualizationProperty, value);
        }

        public bool EnableSwiping
        {
            get => (bool)GetValue(EnableSwipingProperty);
            set => SetValue(EnableSwipingProperty, value);
        }

        public TabDisplayMode DisplayMode
        {
            get => (TabDisplayMode)GetValue(DisplayModeProperty);
            set => SetValue(DisplayModeProperty, value);
        }

        public TabHeaderPosition TabHeaderPosition
        {
            get => (TabHeaderPosition)GetValue(TabHeaderPositionProperty);
            set => SetValue(TabHeaderPositionProperty, value);
        }

        public SelectionIndicatorSettings SelectionIndicatorSettings
        {
            get => (SelectionIndicatorSettings)GetValue(SelectionIndicatorSettingsProperty);
            set => SetValue(SelectionIndicatorSettingsProperty, value);
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            _body.Children.Clear();
            foreach (var item in Items) _body.Children.Add(item);
            BuildHeaders();
        }

        private void PlaceHeader()
        {
            var bottom = TabHeaderPosition == TabHeaderPosition.Bottom;
            _layout.RowDefinitions = bottom
                ? new RowDefinitionCollection { new RowDefinition { Height = GridLength.Star }, new RowDefinition { Height = GridLength.Auto } }
                : new RowDefinitionCollection { new RowDefinition { Height = GridLength.Auto }, new RowDefinition { Height = GridLength.Star } };
            Grid.SetRow(_header, bottom ? 1 : 0);
            Grid.SetRow(_body, bottom ? 0 : 1);
        }

        private void BuildHeaders()
        {
            _header.Children.Clear();
            _header.ColumnDefinitions.Clear();
            _header.IsVisible = DisplayMode != TabDisplayMode.NoHeader;
            for (var i = 0; i < Items.Count; i++)
            {
                var item = Items[i];
                var index = i;
                item.PropertyChanged -= OnItemPropertyChanged;
                item.PropertyChanged += OnItemPropertyChanged;
                var icon = new Label { HorizontalTextAlignment = TextAlignment.Center, IsVisible = DisplayMode != TabDisplayMode.Text, BindingContext = item };
                icon.SetBinding(Label.TextProperty, nameof(SfTabItem.IconFont));
                icon.SetBinding(Label.FontFamilyProperty, nameof(SfTabItem.FontIconFontFamily));
                icon.SetBinding(Label.FontSizeProperty, nameof(SfTabItem.FontIconFontSize));
                var title = new Label { HorizontalTextAlignment = TextAlignment.Center, IsVisible = DisplayMode != TabDisplayMode.Image, BindingContext = item };
                title.SetBinding(Label.TextProperty, nameof(SfTabItem.Title));
                title.SetBinding(Label.FontFamilyProperty, nameof(SfTabItem.TitleFontFamily));
                title.SetBinding(Label.FontSizeProperty, nameof(SfTabItem.TitleFontSize));
                var header = new StackLayout { Spacing = 2, Padding = new Thickness(0, 6), Children = { icon, title } };
                header.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => SelectedIndex = index) });
                _header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                _header.Children.Add(header, i, 0);
            }
            UpdateSelection();
        }

        private void OnItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) => UpdateSelection();

        private void UpdateSelection()
        {
            for (var i = 0; i < Items.Count; i++)
            {
                var item = Items[i];
                var selected = i == SelectedIndex;
                item.IsVisible = selected;
                if (i < _header.Children.Count && _header.Children[i] is StackLayout header)
                {
                    ((Label)header.Children[0]).TextColor = selected ? item.SelectionColor : item.FontIconFontColor;
                    ((Label)header.Children[1]).TextColor = selected ? item.SelectionColor : item.TitleFontColor;
                }
            }
        }
    }
}
