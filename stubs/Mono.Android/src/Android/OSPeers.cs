// Stand-in for Mono.Android's android.os bindings that binding signatures name (Message, Parcel,
// IInterface, Handler.Callback): peers of the Java objects passed and received (and a Handler made
// as the peer of a Java one), and IInterface with the asBinder its implementers bind.
using System;
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Message", DoNotGenerateAcw = true)]
    public sealed class Message : Java.Lang.Object
    {
        internal Message(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/os/Parcel", DoNotGenerateAcw = true)]
    public sealed class Parcel : Java.Lang.Object
    {
        internal Parcel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/os/IInterface", "", "Android.OS.IInterfaceInvoker")]
    public interface IInterface : IJavaObject
    {
        IBinder AsBinder();
    }

    public partial class Handler
    {
        protected Handler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register("android/os/Handler$Callback", "", "Android.OS.Handler/ICallbackInvoker")]
        public interface ICallback : IJavaObject { }
    }
}
