/*
 * A horizontal row of four views (icon, title, value, unit) whose children are each bound to one
 * of the control's own bindable properties. Setting Title, Unit, Image or Value on the control,
 * directly or by binding, updates the matching child.
 */
using Xamarin.Forms;

namespace SolsaTor.Module.Sleep.Controls
{
    /// <summary>
    /// One reading on the sleep page: its icon, its name, and the value bound to Value followed by
    /// its unit.
    /// </summary>
    public class SleepParameterControl : ContentView
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(SleepParameterControl), string.Empty);

        public static readonly BindableProperty UnitProperty =
            BindableProperty.Create(nameof(Unit), typeof(string), typeof(SleepParameterControl), string.Empty);

        /// <summary>
        /// Image defaults to null, so the icon stays empty until a source is set, while Title and
        /// Unit default to empty text.
        /// </summary>
        public static readonly BindableProperty ImageProperty =
            BindableProperty.Create(nameof(Image), typeof(string), typeof(SleepParameterControl), null);

        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(object), typeof(SleepParameterControl), null);

        public SleepParameterControl()
        {
            var image = new Image { WidthRequest = 24, HeightRequest = 24 };
            // The source is the control itself rather than its BindingContext, so the children
            // follow these properties while the BindingContext stays free for the bindings set on
            // the control.
            image.SetBinding(Xamarin.Forms.Image.SourceProperty, new Binding(nameof(Image), source: this));
            var title = new Label();
            title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            var value = new Label();
            // Value is an object so readings of any type can be bound; the label's text binding
            // turns it into text.
            value.SetBinding(Label.TextProperty, new Binding(nameof(Value), source: this));
            var unit = new Label();
            unit.SetBinding(Label.TextProperty, new Binding(nameof(Unit), source: this));

            // The children's order here is the order shown left to right.
            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    image,
                    title,
                    value,
                    unit,
                },
            };
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string Unit
        {
            get => (string)GetValue(UnitProperty);
            set => SetValue(UnitProperty, value);
        }

        public string Image
        {
            get => (string)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        public object Value
        {
            get => GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }
    }
}
