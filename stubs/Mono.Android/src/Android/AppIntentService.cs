// Stand-in for Mono.Android's android.app.IntentService binding, the base of bound services: a
// service that, as on a device, binds to no client (onBind answers null).
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    [Register("android/app/IntentService", DoNotGenerateAcw = true)]
    public abstract class IntentService : Service
    {
        protected IntentService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override IBinder OnBind(Intent intent) => null;
    }
}
