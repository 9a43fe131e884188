namespace SelreLix.Core.Services
{
    /// <summary>
    /// Screen metrics, and scaling from the design width the pages were drawn for to the real
    /// screen.
    /// </summary>
    public interface IScreenService
    {
        float Density { get; }

        double ScreenWidth { get; }

        double ScreenHeight { get; }

        /// <summary>
        /// Screen size divided by the design size.
        /// </summary>
        double Scale { get; }

        PIXEL PX { get; }

        FONT FONT { get; }

        double DesignWidth { get; set; }

        double DesignHeight { get; set; }

        int DipToPixel(double dip);

        int PixelToDip(double pixel);
    }

    /// <summary>
    /// Converts design sizes to screen sizes: PX[120] is 120 design units times Scale, which lets
    /// XAML bind a size with Path=PX[120].
    /// </summary>
    public class PIXEL
    {
        public double Scale { get; set; } = 1;

        public double this[double value] => value * Scale;
    }

    public class FONT
    {
        /// <summary>
        /// Screen height in device-independent units.
        /// </summary>
        public double ScreenHeight { get; set; }
    }
}
