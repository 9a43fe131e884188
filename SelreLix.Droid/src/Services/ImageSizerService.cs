/*
 * Finds the pixel width and height of an image named by a path or URL, and is registered through
 * the assembly attribute so DependencyService can supply it. A name is first matched against the
 * app's drawable resources. A remote address with no matching drawable is downloaded and fully
 * decoded. Otherwise only the drawable's bounds are read.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Java.Net;
using SelreLix.Core.Services;
using Xamarin.Essentials;
using Size = System.Drawing.Size;

[assembly: Xamarin.Forms.Dependency(typeof(SelreLix.Droid.Services.ImageSizerService))]
namespace SelreLix.Droid.Services
{
    public class ImageSizerService : IImageSizerService
    {
        public async Task<Size> GetSizeForImage(string fileName)
        {
            var context = Platform.CurrentActivity.ApplicationContext;
            var filenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(fileName);
            // The lookup uses the lowercased name without its extension, so "Images/Logo.png"
            // looks for a drawable called "logo"; a result of 0 means no drawable matched.
            var resourceId = context.Resources.GetIdentifier(
                filenameWithoutExtension.ToLower(),
                "drawable",
                context.PackageName);
            if (resourceId == default(int) && fileName.Contains("http"))
            {
                try
                {
                    var url = new URL(fileName);
                    // The whole bitmap is downloaded and decoded on a thread-pool thread; any
                    // failure in that work returns an empty 0 x 0 size.
                    var image = await Task.Run(() => BitmapFactory.DecodeStream(url.OpenConnection().InputStream));
                    return new Size(image.Width, image.Height);
                }
                catch (Exception)
                {
                    return default(Size);
                }
            }
            // InJustDecodeBounds makes the decoder fill only OutWidth and OutHeight without
            // allocating pixels, which is why the decode's return value is discarded.
            var options = new BitmapFactory.Options
            {
                InJustDecodeBounds = true
            };
            _ = BitmapFactory.DecodeResource(context.Resources, resourceId, options);
            return new Size(options.OutWidth, options.OutHeight);
        }
    }
}
