/*
 * A view group that lays out none of its children and intercepts every touch event, so touches
 * never reach any view placed inside it.
 */
namespace SelreLix.Droid.Controls
{
    public class DisableViewGroup : Android.Views.ViewGroup
    {
        public DisableViewGroup(Android.Content.Context context): base(context)
        {
            
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }

        public override bool OnInterceptTouchEvent(Android.Views.MotionEvent ev)
        {
            return true;
        }

    }
}
