// Stand-in for Syncfusion.SfRating.XForms' SfRating and SfRatingSettings: a row of ItemCount stars
// filled up to Value; tapping a star sets Value to its position unless ReadOnly, and Value is
// bound two-way.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfRating.XForms
{
    public class SfRatingSettings : BindableObject
    {
        public static readonly BindableProperty RatedFillProperty =
            BindableProperty.Create(nameof(RatedFill), typeof(Color), typeof(SfRatingSettings), Color.FromHex("#FFC107"));

        /// <summary>
        /// Neither RatedStroke nor UnRatedStrokeWidth is read anywhere in this stub, because the
        /// stars are text glyphs with no outline; in Syncfusion's control these set the outline
        /// color of rated items and the outline width of unrated ones.
        /// </summary>
        public static readonly BindableProperty RatedStrokeProperty =
            BindableProperty.Create(nameof(RatedStroke), typeof(Color), typeof(SfRatingSettings), Color.FromHex("#FFC107"));

        public static readonly BindableProperty UnRatedStrokeWidthProperty =
            BindableProperty.Create(nameof(UnRatedStrokeWidth), typeof(double), typeof(SfRatingSettings), 1d);

        public Color RatedFill
        {
            get => (Color)GetValue(RatedFillProperty);
            set => SetValue(RatedFillProperty, value);
        }

        public Color RatedStroke
        {
            get => (Color)GetValue(RatedStrokeProperty);
            set => SetValue(RatedStrokeProperty, value);
        }

        public double UnRatedStrokeWidth
        {
            get => (double)GetValue(UnRatedStrokeWidthProperty);
            set => SetValue(UnRatedStrokeWidthProperty, value);
        }
    }

    public class SfRating : ContentView
    {
        private static readonly Color UnratedColor = Color.LightGray;

        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(double), typeof(SfRating), 0d, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((SfRating)b).UpdateStars());

        public static readonly BindableProperty ItemCountProperty =
            BindableProperty.Create(nameof(ItemCount), typeof(int), typeof(SfRating), 5, propertyChanged: (b, o, n) => ((SfRating)b).BuildStars());

        public static readonly BindableProperty ItemSizeProperty =
            BindableProperty.Create(nameof(ItemSize), typeof(double), typeof(SfRating), 50d, propertyChanged: (b, o, n) => ((SfRating)b).UpdateStars());

        public static readonly BindableProperty ItemSpacingProperty =
            BindableProperty.Create(nameof(ItemSpacing), typeof(double), typeof(SfRating), 5d, propertyChanged: (b, o, n) => ((SfRating)b)._row.Spacing = (double)n);

        public static readonly BindableProperty ReadOnlyProperty =
            BindableProperty.Create(nameof(ReadOnly), typeof(bool), typeof(SfRating), false);

        public static readonly BindableProperty RatingSettingsProperty =
            BindableProperty.Create(nameof(RatingSettings), typeof(SfRatingSettings), typeof(SfRating), propertyChanged: (b, o, n) => ((SfRating)b).UpdateStars());

        private readonly StackLayout _row = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 5 };

        public SfRating()
        {
            Content = _row;
            BuildStars();
        }

        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public int ItemCount
        {
            get => (int)GetValue(ItemCountProperty);
            set => SetValue(ItemCountProperty, value);
        }

        public double ItemSize
        {
            get => (double)GetValue(ItemSizeProperty);
            set => SetValue(ItemSizeProperty, value);
        }

        public double ItemSpacing
        {
            get => (double)GetValue(ItemSpacingProperty);
            set => SetValue(ItemSpacingProperty, value);
        }

        public bool ReadOnly
        {
            get => (bool)GetValue(ReadOnlyProperty);
            set => SetValue(ReadOnlyProperty, value);
        }

        public SfRatingSettings RatingSettings
        {
            get => (SfRatingSettings)GetValue(RatingSettingsProperty);
            set => SetValue(RatingSettingsProperty, value);
        }

        private void BuildStars()
        {
            _row.Children.Clear();
            for (var i = 0; i < ItemCount; i++)
            {
                var position = i + 1;
                var star = new Label { Text = "\u2605", HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
                star.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = new Command(() => { if (!ReadOnly && IsEnabled) Value = position; }),
                });
                _row.Children.Add(star);
            }
            UpdateStars();
        }

        private void UpdateStars()
        {
            var rated = RatingSettings?.RatedFill ?? Color.FromHex("#FFC107");
            for (var i = 0; i < _row.Children.Count; i++)
            {
                var star = (Label)_row.Children[i];
                star.FontSize = ItemSize;
                star.TextColor = i < Math.Round(Value) ? rated : UnratedColor;
            }
        }
    }
}
