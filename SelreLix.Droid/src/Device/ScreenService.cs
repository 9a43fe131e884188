/*
 * Reports the current activity's display size and density and keeps a scale that maps a design
 * size onto the real screen. Setting DesignWidth or DesignHeight recomputes Scale from ScreenWidth
 * or ScreenHeight. Each Scale change is divided by Density and written into both PX and M. FONT
 * receives a screen height in density-independent units once, at construction. A current activity
 * must exist when the service is built and whenever the screen sizes are read.
 */
using System;
using Android.App;
using Android.Content;
using Xamarin.Essentials;

namespace SelreLix.Droid.Device
{
    public class ScreenService : SelreLix.Core.Services.IScreenService
    {
        protected double _scale;
        protected double _designWidth;
        private double designHeight;

        /// <summary>
        /// Falls back to density 1 when there is no current activity.
        /// </summary>
        public float Density => Platform.CurrentActivity?.Resources.DisplayMetrics.Density ?? 1;

        public double ScreenWidth => Platform.CurrentActivity.Resources.DisplayMetrics.WidthPixels;

        public double ScreenHeight => Platform.CurrentActivity.Resources.DisplayMetrics.HeightPixels;

        public double Scale
        {
            get { return _scale; }
            protected set
            {
                _scale = value;
                try
                {
                    // For example, a 1080 px wide screen with DesignWidth 360 and Density 3 gives
                    // Scale 3, and PX.Scale and M.Scale become 1. Any exception is swallowed, and
                    // Scale stays set.
                    PX.Scale = M.Scale = value / Density;
                }
                catch (Exception) { }
            }
        }

        public Core.Services.PIXEL PX { get; protected set; }
        public Core.Services.FONT FONT { get; protected set; }
        public SelreLix.Xamarin.Device.MARGIN M { get; protected set; }

        public double DesignWidth
        {
            get { return _designWidth; }
            set
            {
                _designWidth = value;
                // Zero is skipped to avoid dividing by it. Whichever of DesignWidth or
                // DesignHeight is set last decides Scale.
                if (value != 0)
                    Scale = ScreenWidth / value;
            }
        }

        public double DesignHeight
        {
            get => designHeight;
            set
            {
                designHeight = value;
                if (value != 0)
                    Scale = ScreenHeight / value;
            }
        }

        public int DipToPixel(double dip)
        {
            // Adding 0.5 before the cast rounds to nearest; for example, 10 dip at density 2.75
            // gives 27.5 + 0.5 = 28.
            return (int)(dip * Density + 0.5F);
        }

        public int PixelToDip(double pixel)
        {
            return (int)(pixel / Density + 0.5F);
        }

        public ScreenService()
        {
            PX = new Core.Services.PIXEL();
            // For example, a screen 1920 px high at density 3 gives (1920 - 0.5) / 3 ≈ 639.83.
            FONT = new Core.Services.FONT()
            {
                ScreenHeight = (Platform.CurrentActivity.Resources.DisplayMetrics.HeightPixels - 0.5) / Platform.CurrentActivity.Resources.DisplayMetrics.Density

            };
            M = new SelreLix.Xamarin.Device.MARGIN();
        }
    }
}
