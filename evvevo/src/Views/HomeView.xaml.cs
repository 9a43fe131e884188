/*
 * Keeps the smart image's height in proportion to its displayed width, reading the image file's
 * pixel size through a platform service each time the image's size changes.
 */
using System;
using SolsaTor.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeView : TabItemViewBase
    {
        public HomeView()
        {
            InitializeComponent();
            this.imgSmart.SizeChanged += ImgSmart_SizeChanged;

        }
        
        private async void ImgSmart_SizeChanged(object sender, EventArgs e)
        {
            // Skip until layout has given the image a positive width.
            if (this.imgSmart.Width > 0)
            {
                var source = this.imgSmart.Source as FileImageSource;
                var size = await DependencyService.Get<SelreLix.Core.Services.IImageSizerService>()
                                                  .GetSizeForImage(source.File);

                // The height follows the file's aspect ratio. For example, a 400×200 file shown
                // 300 wide gets a height of 200 × 300 / 400 = 150.
                this.imgSmart.HeightRequest = (size.Height * this.imgSmart.Width) / size.Width;
            }
        }
    }
}
