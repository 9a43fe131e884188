// Stand-in for Mono.Android's android.content.res.AssetManager binding, as the type binding
// signatures name: the peer of a Java asset manager passed and received.
using System;
using Android.Runtime;

namespace Android.Content.Res
{
    [Register("android/content/res/AssetManager", DoNotGenerateAcw = true)]
    public sealed class AssetManager : Java.Lang.Object
    {
        internal AssetManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
