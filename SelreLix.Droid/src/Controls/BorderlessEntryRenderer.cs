/*
 * Registers an Android renderer for BorderlessEntry that takes the background off the native edit
 * box, centres its text vertically and sets all padding to zero, so no underline or inset is
 * drawn. The constructor passes the application context to the base renderer rather than an
 * activity.
 */
using Android.App;
using Android.Views;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(SelreLix.Xamarin.Controls.BorderlessEntry), typeof(SelreLix.Droid.Controls.BorderlessEntryRenderer))]
namespace SelreLix.Droid.Controls
{
    public class BorderlessEntryRenderer : global::Xamarin.Forms.Platform.Android.EntryRenderer
    {
        public BorderlessEntryRenderer() : base(Android.App.Application.Context)
        {
            
        }

        protected override void OnElementChanged(global::Xamarin.Forms.Platform.Android.ElementChangedEventArgs<global::Xamarin.Forms.Entry> e)
        {
            base.OnElementChanged(e);
            // Control can be null when there is no native view, and styling is skipped then.
            if (this.Control != null)
            {
                this.Control.SetBackground(null);
                this.Control.Gravity = GravityFlags.CenterVertical;
                this.Control.SetPadding(0, 0, 0, 0);
            }
        }

    }
}
