using SelreLix.Core.Services;
using Xamarin.Forms;

namespace SelreLix.Xamarin.Controls
{
    /// <summary>
    /// Holds its content at the proportions of a picture: given its width, it asks for the height
    /// that keeps <see cref="ImageToSize"/>'s aspect ratio (a 1080×540 picture, 360 wide, gives 180).
    /// </summary>
    public class AspectRatioContainer : ContentView
    {
        public static readonly BindableProperty ImageToSizeProperty =
            BindableProperty.Create(nameof(ImageToSize), typeof(string), typeof(AspectRatioContainer), null);

        /// <summary>The picture whose size is read through the platform's <see cref="IImageSizerService"/>.</summary>
        public string ImageToSize
        {
            get => (string)GetValue(ImageToSizeProperty);
            set => SetValue(ImageToSizeProperty, value);
        }

        protected override async void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Layout first reports no width; a picture that can't be read (0x0) leaves the height alone.
            if (width <= 0 || string.IsNullOrEmpty(ImageToSize))
            {
                return;
            }
            var size = await DependencyService.Get<IImageSizerService>().GetSizeForImage(ImageToSize);
            if (size.Width > 0)
            {
                HeightRequest = width * size.Height / size.Width;
            }
        }
    }
}
