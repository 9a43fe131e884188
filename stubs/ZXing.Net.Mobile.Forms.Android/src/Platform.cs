// Stand-in for ZXing.Net.Mobile.Forms.Android's Platform.Init: it marks the barcode views'
// Android side as set up (the Android stand-in draws nothing).
namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static bool IsInitialized { get; private set; }

        public static void Init()
        {
            IsInitialized = true;
        }
    }
}
