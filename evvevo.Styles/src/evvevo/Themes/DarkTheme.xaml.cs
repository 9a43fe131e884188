/*
 * Code-behind for a Xamarin.Forms resource dictionary whose XAML is compiled at build time and
 * whose members are kept from linker trimming.
 */
namespace evvevo.Themes
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    [global::Xamarin.Forms.Internals.PreserveAttribute(AllMembers = true)]
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class DarkTheme : global::Xamarin.Forms.ResourceDictionary
    {
        public DarkTheme()
        {
            // Loads the resources declared in the paired XAML into this dictionary; without this
            // call the theme would stay empty.
            InitializeComponent();
        }
    }
}
