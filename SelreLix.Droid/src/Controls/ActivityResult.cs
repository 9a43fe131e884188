/*
 * Holds one Android activity result: its request code, result code and returned intent, as the
 * payload of the ChooseFile message.
 */
using Android.App;
using Android.Content;
namespace SelreLix.Droid.Controls
{
    public class ActivityResult
    {
        public int RequestCode { get; set; }
        public Result ResultCode { get; set; }
        public Intent Data { get; set; }
    }
}
