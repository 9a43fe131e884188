// Stand-in for Xamarin.AndroidX.AppCompat: the AppCompat activity base, a plain activity here
// (there is no action bar or theme to draw).
using System;
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Android.App.Activity
    {
        public AppCompatActivity() { }
        public AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
