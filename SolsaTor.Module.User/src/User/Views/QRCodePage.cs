/*
 * Loads the QR code page's layout and binds the root stack layout and the barcode image view to
 * fields, which the code-behind uses to size the code to the root's width; InitializeComponent
 * must run before either field is read.
 */
using System.Reflection;
using System.Xml.Serialization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SolsaTor.Module.User.Views
{
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views/Standard/QRCodePage.xaml")]
    public partial class QRCodePage : global::SolsaTor.UI.Views.ContentPageBase
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::Xamarin.Forms.StackLayout root;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::ZXing.Net.Mobile.Forms.ZXingBarcodeImageView qrCodeView;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(QRCodePage));
            root = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>(this, "root");
            qrCodeView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::ZXing.Net.Mobile.Forms.ZXingBarcodeImageView>(this, "qrCodeView");
        }
    }
}
