// Stand-in for Syncfusion.SfListView.XForms' SfListView: a scrolling list of views made from
// ItemsSource with ItemTemplate (a DataTemplateSelector is asked per item), SelectedItemTemplate
// for the selected item, ItemSize as each item's height (width when horizontal) unless AutoFitMode
// fits items to their content; a tap on an item selects it (SelectedItem, two-way); it follows
// changes of an observable ItemsSource and raises Loaded once it is in a page with its items.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public enum AutoFitMode
    {
        None,
        Height,
        DynamicHeight,
    }

    public enum Orientation
    {
        Vertical,
        Horizontal,
    }

    public class ListViewLoadedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// There are no ItemTapped, SelectionChanged or other item events and no selection modes here,
    /// unlike the library; a tap always just sets SelectedItem.
    /// </summary>
    public class SfListView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfListView), propertyChanged: (b, o, n) => ((SfListView)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView), propertyChanged: (b, o, n) => ((SfListView)b).RefreshListViewItem());

        public static readonly BindableProperty SelectedItemTemplateProperty =
            BindableProperty.Create(nameof(SelectedItemTemplate), typeof(DataTemplate), typeof(SfListView), propertyChanged: (b, o, n) => ((SfListView)b).RefreshListViewItem());

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfListView), null, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((SfListView)b).OnSelectedItemChanged(o, n));

        public static readonly BindableProperty SelectionBackgroundColorProperty =
            BindableProperty.Create(nameof(SelectionBackgroundColor), typeof(Color), typeof(SfListView), Color.FromHex("#E4E4E4"), propertyChanged: (b, o, n) => ((SfListView)b).RefreshListViewItem());

        public static readonly BindableProperty ItemSizeProperty =
            BindableProperty.Create(nameof(ItemSize), typeof(double), typeof(SfListView), 48d, propertyChanged: (b, o, n) => ((SfListView)b).UpdateItemSizes());

        public static readonly BindableProperty AutoFitModeProperty =
            BindableProperty.Create(nameof(AutoFitMode), typeof(AutoFitMode), typeof(SfListView), AutoFitMode.None, propertyChanged: (b, o, n) => ((SfListView)b).UpdateItemSizes());

        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create(nameof(Orientation), typeof(Orientation), typeof(SfListView), Orientation.Vertical, propertyChanged: (b, o, n) => ((SfListView)b).OnOrientationChanged());

        /// <summary>
        /// Every item gets its own view in one StackLayout inside a ScrollView, and any change of
        /// the source rebuilds them all; the library's SfListView virtualizes and reuses item views
        /// instead.
        /// </summary>
        private readonly StackLayout _items = new StackLayout { Spacing = 0 };
        private readonly ScrollView _scroll;
        private bool _loaded;

        public SfListView()
        {
            _scroll = new ScrollView { Content = _items };
            Content = _scroll;
        }

        public event EventHandler<ListViewLoadedEventArgs> Loaded;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public DataTemplate SelectedItemTemplate
        {
            get => (DataTemplate)GetValue(SelectedItemTemplateProperty);
            set => SetValue(SelectedItemTemplateProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public Color SelectionBackgroundColor
        {
            get => (Color)GetValue(SelectionBackgroundColorProperty);
            set => SetValue(SelectionBackgroundColorProperty, value);
        }

        public double ItemSize
        {
            get => (double)GetValue(ItemSizeProperty);
            set => SetValue(ItemSizeProperty, value);
        }

        public AutoFitMode AutoFitMode
        {
            get => (AutoFitMode)GetValue(AutoFitModeProperty);
            set => SetValue(AutoFitModeProperty, value);
        }

        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        /// <summary>Makes the item views from startIndex to endIndex again (-1 for the first or last item).</summary>
        public void RefreshListViewItem(int startIndex = -1, int endIndex = -1, bool canReload = false)
        {
            var items = ItemsSource?.Cast<object>().ToList();
            if (items == null || canReload || _items.Children.Count != items.Count)
            {
                _items.Children.Clear();
                if (items != null)
                {
                    foreach (var item in items) _items.Children.Add(CreateItemView(item));
                }
                return;
            }
            var first = startIndex < 0 ? 0 : startIndex;
            var last = endIndex < 0 ? items.Count - 1 : Math.Min(endIndex, items.Count - 1);
            for (var i = first; i <= last; i++) _items.Children[i] = CreateItemView(items[i]);
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent != null && !_loaded)
            {
                _loaded = true;
                Loaded?.Invoke(this, new ListViewLoadedEventArgs());
            }
        }

        private void OnItemsSourceChanged(IEnumerable oldItems, IEnumerable newItems)
        {
            if (oldItems is INotifyCollectionChanged oldObservable) oldObservable.CollectionChanged -= OnCollectionChanged;
            if (newItems is INotifyCollectionChanged newObservable) newObservable.CollectionChanged += OnCollectionChanged;
            RefreshListViewItem(canReload: true);
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (SelectedItem != null && !ItemsSource.Cast<object>().Contains(SelectedItem)) SelectedItem = null;
            RefreshListViewItem(canReload: true);
        }

        private void OnSelectedItemChanged(object oldItem, object newItem)
        {
            var items = ItemsSource?.Cast<object>().ToList();
            if (items == null) return;
            foreach (var item in new[] { oldItem, newItem })
            {
                var index = item == null ? -1 : items.IndexOf(item);
                if (index >= 0 && index < _items.Children.Count) _items.Children[index] = CreateItemView(item);
            }
        }

        private void OnOrientationChanged()
        {
            var horizontal = Orientation == Orientation.Horizontal;
            _items.Orientation = horizontal ? StackOrientation.Horizontal : StackOrientation.Vertical;
            _scroll.Orientation = horizontal ? ScrollOrientation.Horizontal : ScrollOrientation.Vertical;
            UpdateItemSizes();
        }

        private View CreateItemView(object item)
        {
            var selected = item != null && Equals(item, SelectedItem);
            var template = selected && SelectedItemTemplate != null ? SelectedItemTemplate : ItemTemplate;
            if (template is DataTemplateSelector selector) template = selector.SelectTemplate(item, this);
            var content = template?.CreateContent();
            var view = content is ViewCell cell ? cell.View : content as View ?? new Label { Text = item?.ToString() };
            var container = new ContentView { Content = view, BindingContext = item };
            if (content is ViewCell viewCell)
            {
                viewCell.BindingContext = item;
                viewCell.Parent = container;
            }
            if (selected) container.BackgroundColor = SelectionBackgroundColor;
            container.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => SelectedItem = item) });
            SizeItem(container);
            return container;
        }

        private void UpdateItemSizes()
        {
            foreach (var child in _items.Children) SizeItem(child);
        }

        private void SizeItem(View container)
        {
            // Height and DynamicHeight are treated alike here: both leave the size to the
            // content's layout, while in the library Height measures an item once and only
            // DynamicHeight follows later changes in its content.
            var size = AutoFitMode == AutoFitMode.None ? ItemSize : -1;
            if (Orientation == Orientation.Horizontal)
            {
                container.WidthRequest = size;
                container.HeightRequest = -1;
            }
            else
            {
                container.HeightRequest = size;
                container.WidthRequest = -1;
            }
        }
    }
}
