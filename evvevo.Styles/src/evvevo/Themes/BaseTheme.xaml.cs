/*
 * Resource dictionary filled from its compiled XAML, with all members kept from linker trimming.
 */
namespace evvevo.Themes
{
    #region 유틸
    using Xamarin.Forms.Xaml;
    #endregion

    [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseTheme : Xamarin.Forms.ResourceDictionary
    {
        public BaseTheme()
        {
            // Adds the XAML-defined resources; without this call the dictionary has none of them.
            this.InitializeComponent();
        }
    }
}
