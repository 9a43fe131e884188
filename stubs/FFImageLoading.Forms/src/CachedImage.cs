// Stand-in for FFImageLoading.Forms' CachedImage (an image view with retries, loading and error
// placeholders and transformations) and FFImageLoading's ITransformation; loading and drawing the
// image are the platform's part.
using System.Collections.Generic;
using Xamarin.Forms;

namespace FFImageLoading.Work
{
    /// <summary>
    /// Only Key is declared here; FFImageLoading's ITransformation also declares a Transform method
    /// that produces the new bitmap, so nothing here can change an image.
    /// </summary>
    public interface ITransformation
    {
        /// <summary>Identifies the transformation and its settings in the image cache.</summary>
        string Key { get; }
    }
}

namespace FFImageLoading.Forms
{
    using FFImageLoading.Work;

    public class CachedImage : Image
    {
        public static readonly BindableProperty RetryCountProperty =
            BindableProperty.Create(nameof(RetryCount), typeof(int), typeof(CachedImage), 3);

        public static readonly BindableProperty LoadingPlaceholderProperty =
            BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty ErrorPlaceholderProperty =
            BindableProperty.Create(nameof(ErrorPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty TransformationsProperty =
            BindableProperty.Create(nameof(Transformations), typeof(List<ITransformation>), typeof(CachedImage), null, defaultValueCreator: b => new List<ITransformation>());

        public int RetryCount
        {
            get => (int)GetValue(RetryCountProperty);
            set => SetValue(RetryCountProperty, value);
        }

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource LoadingPlaceholder
        {
            get => (ImageSource)GetValue(LoadingPlaceholderProperty);
            set => SetValue(LoadingPlaceholderProperty, value);
        }

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource ErrorPlaceholder
        {
            get => (ImageSource)GetValue(ErrorPlaceholderProperty);
            set => SetValue(ErrorPlaceholderProperty, value);
        }

        public List<ITransformation> Transformations
        {
            get => (List<ITransformation>)GetValue(TransformationsProperty);
            set => SetValue(TransformationsProperty, value);
        }
    }
}
