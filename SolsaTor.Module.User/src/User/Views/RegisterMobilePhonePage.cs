/*
 * Loads the mobile-phone registration layout and binds its skip button to a field, which the
 * code-behind shows or hides by how the user last logged in; InitializeComponent must run before
 * the button is used.
 */
using System.Reflection;
using System.Xml.Serialization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SolsaTor.Module.User.Views
{
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views/Standard/RegisterMobilePhonePage.xaml")]
    public partial class RegisterMobilePhonePage : global::SolsaTor.UI.Views.ContentPageBase
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::Syncfusion.XForms.Buttons.SfButton btnSkip;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(RegisterMobilePhonePage));
            btnSkip = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.XForms.Buttons.SfButton>(this, "btnSkip");
        }
    }
}
