// Stand-in for Xamarin.AndroidX.Fragment: Fragment and FragmentActivity as the bases that binding
// classes derive from (their Java peers do the work on a phone; nothing is shown here).
using System;
using Android.Runtime;

namespace AndroidX.Fragment.App
{
    public class Fragment : Java.Lang.Object
    {
        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class FragmentActivity : Android.App.Activity
    {
        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
