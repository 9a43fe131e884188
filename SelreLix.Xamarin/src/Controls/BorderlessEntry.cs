using Xamarin.Forms;

namespace SelreLix.Xamarin.Controls
{
    /// <summary>
    /// An entry drawn without its platform border and background; the platform renderer removes
    /// them, styles give the rest.
    /// </summary>
    public class BorderlessEntry : Entry
    {
    }
}
