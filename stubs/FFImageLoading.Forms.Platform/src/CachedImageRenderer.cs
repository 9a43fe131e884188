// Stand-in for FFImageLoading.Forms.Platform's CachedImageRenderer.Init on Android: it marks the
// image renderer as set up (the Android stand-in draws no images).
namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(bool? enableFastRenderer)
        {
            IsInitialized = true;
        }
    }
}
