// Stand-in for Syncfusion.SfRotator.XForms' SfRotator: shows one item of ItemsSource at a time,
// made with ItemTemplate, with a strip of dots (one per item, the selected one in
// SelectedDotColor); with EnableAutoPlay it moves to the next item every NavigationDelay ms while
// it is in a page, and back to the first after the last when EnableLooping is set.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfRotator.XForms
{
    public enum NavigationDirection
    {
        Horizontal,
        Vertical,
    }

    public enum NavigationStripPosition
    {
        Bottom,
        Top,
        Left,
        Right,
    }

    public enum NavigationStripMode
    {
        Dots,
        Thumbnail,
    }

    public class SfRotator : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfRotator), propertyChanged: (b, o, n) => ((SfRotator)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfRotator), propertyChanged: (b, o, n) => ((SfRotator)b).Build());

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfRotator), 0, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((SfRotator)b).ShowSelected());

        /// <summary>
        /// NavigationDirection is stored but never read in this stub, which has no swipe gesture;
        /// in Syncfusion's control it sets whether the user swipes between items horizontally or
        /// vertically.
        /// </summary>
        public static readonly BindableProperty NavigationDirectionProperty =
            BindableProperty.Create(nameof(NavigationDirection), typeof(NavigationDirection), typeof(SfRotator), NavigationDirection.Horizontal);

        public static readonly BindableProperty NavigationStripPositionProperty =
            BindableProperty.Create(nameof(NavigationStripPosition), typeof(NavigationStripPosition), typeof(SfRotator), NavigationStripPosition.Bottom, propertyChanged: (b, o, n) => ((SfRotator)b).PlaceStrip());

        /// <summary>
        /// Thumbnail mode has no effect in this stub, which always draws dots; Syncfusion's control
        /// shows small images of the items in that mode.
        /// </summary>
        public static readonly BindableProperty NavigationStripModeProperty =
            BindableProperty.Create(nameof(NavigationStripMode), typeof(NavigationStripMode), typeof(SfRotator), NavigationStripMode.Dots);

        public static readonly BindableProperty NavigationDelayProperty =
            BindableProperty.Create(nameof(NavigationDelay), typeof(int), typeof(SfRotator), 2000);

        public static readonly BindableProperty SelectedDotColorProperty =
            BindableProperty.Create(nameof(SelectedDotColor), typeof(Color), typeof(SfRotator), Color.White, propertyChanged: (b, o, n) => ((SfRotator)b).ShowSelected());

        public static readonly BindableProperty UnselectedDotColorProperty =
            BindableProperty.Create(nameof(UnselectedDotColor), typeof(Color), typeof(SfRotator), Color.Gray, propertyChanged: (b, o, n) => ((SfRotator)b).ShowSelected());

        public static readonly BindableProperty EnableAutoPlayProperty =
            BindableProperty.Create(nameof(EnableAutoPlay), typeof(bool), typeof(SfRotator), false, propertyChanged: (b, o, n) => ((SfRotator)b).StartAutoPlay());

        public static readonly BindableProperty EnableLoopingProperty =
            BindableProperty.Create(nameof(EnableLooping), typeof(bool), typeof(SfRotator), true);

        private readonly Grid _items = new Grid();
        private readonly StackLayout _strip = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center, Spacing = 6 };
        private readonly Grid _layout = new Grid();
        private bool _autoPlaying;

        public SfRotator()
        {
            _layout.Children.Add(_items);
            _layout.Children.Add(_strip);
            Content = _layout;
            PlaceStrip();
        }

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

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public NavigationDirection NavigationDirection
        {
            get => (NavigationDirection)GetValue(NavigationDirectionProperty);
            set => SetValue(NavigationDirectionProperty, value);
        }

        public NavigationStripPosition NavigationStripPosition
        {
            get => (NavigationStripPosition)GetValue(NavigationStripPositionProperty);
            set => SetValue(NavigationStripPositionProperty, value);
        }

        public NavigationStripMode NavigationStripMode
        {
            get => (NavigationStripMode)GetValue(NavigationStripModeProperty);
            set => SetValue(NavigationStripModeProperty, value);
        }

        public int NavigationDelay
        {
            get => (int)GetValue(NavigationDelayProperty);
            set => SetValue(NavigationDelayProperty, value);
        }

        public Color SelectedDotColor
        {
            get => (Color)GetValue(SelectedDotColorProperty);
            set => SetValue(SelectedDotColorProperty, value);
        }

        public Color UnselectedDotColor
        {
            get => (Color)GetValue(UnselectedDotColorProperty);
            set => SetValue(UnselectedDotColorProperty, value);
        }

        public bool EnableAutoPlay
        {
            get => (bool)GetValue(EnableAutoPlayProperty);
            set => SetValue(EnableAutoPlayProperty, value);
        }

        public bool EnableLooping
        {
            get => (bool)GetValue(EnableLoopingProperty);
            set => SetValue(EnableLoopingProperty, value);
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            StartAutoPlay();
        }

        private void OnItemsSourceChanged(IEnumerable oldItems, IEnumerable newItems)
        {
            if (oldItems is INotifyCollectionChanged oldObservable) oldObservable.CollectionChanged -= OnCollectionChanged;
            if (newItems is INotifyCollectionChanged newObservable) newObservable.CollectionChanged += OnCollectionChanged;
            Build();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Build();

        private void Build()
        {
            _items.Children.Clear();
            _strip.Children.Clear();
            foreach (var item in ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
            {
                var view = ItemTemplate?.CreateContent() as View ?? new Label { Text = item?.ToString() };
                _items.Children.Add(new ContentView { Content = view, BindingContext = item });
                _strip.Children.Add(new BoxView { WidthRequest = 8, HeightRequest = 8, CornerRadius = 4 });
            }
            if (SelectedIndex >= _items.Children.Count) SelectedIndex = 0;
            ShowSelected();
            StartAutoPlay();
        }

        private void ShowSelected()
        {
            for (var i = 0; i < _items.Children.Count; i++)
            {
                var selected = i == SelectedIndex;
                _items.Children[i].IsVisible = selected;
                _strip.Children[i].BackgroundColor = selected ? SelectedDotColor : UnselectedDotColor;
            }
        }

        private void PlaceStrip()
        {
            var vertical = NavigationStripPosition == NavigationStripPosition.Left || NavigationStripPosition == NavigationStripPosition.Right;
            _strip.Orientation = vertical ? StackOrientation.Vertical : StackOrientation.Horizontal;
            _strip.HorizontalOptions = NavigationStripPosition switch
            {
                NavigationStripPosition.Left => LayoutOptions.Start,
                NavigationStripPosition.Right => LayoutOptions.End,
                _ => LayoutOptions.Center,
            };
            _strip.VerticalOptions = NavigationStripPosition switch
            {
                NavigationStripPosition.Top => LayoutOptions.Start,
                NavigationStripPosition.Bottom => LayoutOptions.End,
                _ => LayoutOptions.Center,
            };
            _strip.Margin = new Thickness(6);
        }

        /// <summary>Advances every NavigationDelay ms while auto play is on, the rotator is in a page and has items to move through.</summary>
        private void StartAutoPlay()
        {
            if (_autoPlaying || !CanAutoPlay()) return;
            _autoPlaying = true;
            Device.StartTimer(TimeSpan.FromMilliseconds(Math.Max(1, NavigationDelay)), () =>
            {
                if (!CanAutoPlay())
                {
                    _autoPlaying = false;
                    return false;
                }
                var next = SelectedIndex + 1;
                if (next >= _items.Children.Count)
                {
                    if (!EnableLooping)
                    {
                        _autoPlaying = false;
                        return false;
                    }
                    next = 0;
                }
                SelectedIndex = next;
                return true;
            });
        }

        private bool CanAutoPlay() => EnableAutoPlay && Parent != null && _items.Children.Count > 1;
    }
}
