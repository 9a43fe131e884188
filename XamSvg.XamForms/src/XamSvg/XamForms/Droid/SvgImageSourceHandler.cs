/*
 * Lets Forms image loading produce Android bitmaps from SVG. File sources whose path carries the
 * SVG prefix become SvgImageSource, other non-blank file paths go to the stock file handler, and
 * SvgImageSource is rasterized through SvgFactory.
 */
using Android.Content;
using Android.Graphics;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using XamSvg.Shared;

namespace XamSvg.XamForms.Droid
{
    public sealed class SvgImageSourceHandler : IImageSourceHandler, IRegisterable
    {
        static SvgImageSourceHandler()
        {
            Setup.InitSvgLib();
        }

        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default)
        {
            if (imagesource is FileImageSource fileImageSource && !string.IsNullOrWhiteSpace(fileImageSource.File))
            {
                var filePath = fileImageSource.File;

                // Prefixed paths are rewrapped with the whole path, prefix included, and fall
                // through to the SVG branch below.
                if (filePath.StartsWith(Constants.SvgImageSourcePrefix))
                {
                    imagesource = new SvgImageSource(fileImageSource.File);
                }
                else
                {
                    var fileImageSourceHandler = new FileImageSourceHandler();

                    return await fileImageSourceHandler.LoadImageAsync(imagesource, context, cancelationToken);
                }
            }

            if (imagesource is SvgImageSource svgIs)
            {
                // Width and height are truncated to whole pixels before rasterizing.
                return await SvgFactory.GetBitmap(svgIs.Source, (int)svgIs.Width, (int)svgIs.Height, svgIs.ColorMapping, svgIs.FillMode, null, cancelationToken);
            }

            // Any other source type, or a file source with a blank path, yields null.
            return null;
        }
    }
}
