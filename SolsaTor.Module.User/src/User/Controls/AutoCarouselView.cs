/*
 * Extends CarouselView so that a System.Timers.Timer advances Position by itself. AutoScroll
 * starts and stops the timer, and ScrollInterval sets its period in milliseconds. Both work
 * through static property-changed callbacks that reach the instance's timer. Each tick hops to the
 * main thread, reads the item count from ItemsSource and moves one item forward, wrapping around
 * when Loop is set.
 */
using System.Collections;
using System.Timers;
using Xamarin.Forms;

namespace SolsaTor.Module.User.Controls
{
    public class AutoCarouselView:CarouselView
    {

        public static readonly BindableProperty AutoScrollProperty =
        BindableProperty.Create("AutoScroll", typeof(bool), typeof(AutoCarouselView), null, BindingMode.OneWay, null, OnAutoScrollPropertyChanged);

        public bool AutoScroll
        {
            get
            {
                return (bool)GetValue(AutoScrollProperty);
            }
            set
            {
                SetValue(AutoScrollProperty, value);
            }
        }

        private static void OnAutoScrollPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var layout = bindable as AutoCarouselView;

            if (layout != null)
            {
                if ((bool)newValue)
                {
                    layout._timer.Start();
                }
                else
                {
                    layout._timer.Stop();
                }
            }
        }

        public static readonly BindableProperty ScrollIntervalProperty =
            BindableProperty.Create("ScrollInterval", typeof(long), typeof(AutoCarouselView), 2000L, BindingMode.OneWay,
                null, OnScrollIntervalPropertyChanged);

        public long ScrollInterval
        {
            get => (long)GetValue(ScrollIntervalProperty);
            set => SetValue(ScrollIntervalProperty, value);
        }

        private static void OnScrollIntervalPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var layout = bindable as AutoCarouselView;

            if (layout != null)
            {
                layout._timer.Interval = (long) newValue;
            }
        }

        /// <summary>
        /// The constructor creates this timer but does not start it; only setting AutoScroll to
        /// true starts it.
        /// </summary>
        private Timer _timer;
        public AutoCarouselView()
        {
            _timer = new Timer();
            // At construction ScrollInterval still holds its 2000 ms default; later values reach
            // the timer through OnScrollIntervalPropertyChanged.
            _timer.Interval = ScrollInterval;
            _timer.Elapsed += Timer_Elapsed;
        }

        /// <summary>
        /// Runs on a timer thread and sets Position on the main thread.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
            var count = ((IList)ItemsSource).Count;
            // An empty source leaves Position unchanged and also keeps the modulo below from
            // dividing by zero.
            if (count == 0) return;
            if (Loop)
            {
                // With 3 items, position 2 becomes (2 + 1) % 3 = 0, which is the first item again.
                Position = (Position + 1) % count;
            }
            else if (Position < count - 1)
            {
                // Without Loop the view stops at the last index, count - 1, and later ticks change
                // nothing.
                Position += 1;
            }
            });
        }
    }
}
