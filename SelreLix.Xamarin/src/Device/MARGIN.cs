namespace SelreLix.Xamarin.Device
{
    /// <summary>
    /// Margins drawn for the design width, scaled to the screen; the screen service sets the scale
    /// with the one of its PIXEL.
    /// </summary>
    public class MARGIN
    {
        public double Scale { get; set; } = 1;
    }
}
