using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace SolsaTor.Module.Sleep.Controls
{
    /// <summary>
    /// The dial of the sleep page: a ring whose stroke is StrokePercent of its width. It is drawn
    /// only while IsDrawable is set; the page clears it while the app is in the background.
    /// </summary>
    public class SleepPeriodCircle : ContentView
    {
        private readonly Ellipse _ring = new Ellipse { Stroke = Brush.White };

        public static readonly BindableProperty StrokePercentProperty =
            BindableProperty.Create(nameof(StrokePercent), typeof(double), typeof(SleepPeriodCircle), 0d, propertyChanged: (b, o, n) => ((SleepPeriodCircle)b).UpdateStrokeThickness());

        public static readonly BindableProperty IsDrawableProperty =
            BindableProperty.Create(nameof(IsDrawable), typeof(bool), typeof(SleepPeriodCircle), true, propertyChanged: (b, o, n) => ((SleepPeriodCircle)b).IsVisible = (bool)n);

        public SleepPeriodCircle()
        {
            Content = _ring;
            SizeChanged += (s, e) => UpdateStrokeThickness();
        }

        public double StrokePercent
        {
            get => (double)GetValue(StrokePercentProperty);
            set => SetValue(StrokePercentProperty, value);
        }

        public bool IsDrawable
        {
            get => (bool)GetValue(IsDrawableProperty);
            set => SetValue(IsDrawableProperty, value);
        }

        private void UpdateStrokeThickness()
        {
            if (Width > 0)
            {
                _ring.StrokeThickness = Width * StrokePercent;
            }
        }
    }
}
