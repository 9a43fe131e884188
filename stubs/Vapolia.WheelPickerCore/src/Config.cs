// Stand-in for Vapolia's WheelPickerCore Config: it holds the licence string the app sets and
// checks nothing; no licence is treated as valid here.
namespace Vapolia.WheelPickerCore
{
    public static class Config
    {
        public static string License { get; set; }
    }
}
