/*
 * Loads the edit-profile layout from its XAML and fills the fields below with the named elements,
 * giving the code-behind typed access to the containers and pickers it shows, hides and opens.
 * InitializeComponent must run before any of these fields is read, since they stay null until
 * then.
 */
using System.Reflection;
using System.Xml.Serialization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SolsaTor.Module.User.Views
{
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views/Standard/EditUserInfoPage.xaml")]
    public partial class EditUserInfoPage : global::SolsaTor.UI.Views.ContentPageBase
    {
        /// <summary>
        /// The WeChat row and its underline are shown or hidden together by the constructor.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::Xamarin.Forms.StackLayout ContainerWeChat;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::Xamarin.Forms.BoxView UnderLineWeChat;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::Xamarin.Forms.StackLayout ContainerMobilePhone;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::Xamarin.Forms.BoxView UnderLineMobilePhone;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::Xamarin.Forms.StackLayout ContainerAddress;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::Syncfusion.XForms.Buttons.SfButton btnCloseAccount;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::Syncfusion.SfPicker.XForms.SfPicker GenderPicker;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::Syncfusion.SfPicker.XForms.SfPicker HeightPicker;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::Syncfusion.SfPicker.XForms.SfPicker WeightPicker;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::SolsaTor.Module.User.Controls.CustomDatePicker DatePicker;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private global::SolsaTor.Module.User.Controls.CustomAddressPicker AddressPicker;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "3.0.0.843861")]
        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(EditUserInfoPage));
            ContainerWeChat = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>(this, "ContainerWeChat");
            UnderLineWeChat = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.BoxView>(this, "UnderLineWeChat");
            ContainerMobilePhone = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>(this, "ContainerMobilePhone");
            UnderLineMobilePhone = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.BoxView>(this, "UnderLineMobilePhone");
            ContainerAddress = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>(this, "ContainerAddress");
            btnCloseAccount = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.XForms.Buttons.SfButton>(this, "btnCloseAccount");
            GenderPicker = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.SfPicker.XForms.SfPicker>(this, "GenderPicker");
            HeightPicker = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.SfPicker.XForms.SfPicker>(this, "HeightPicker");
            WeightPicker = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.SfPicker.XForms.SfPicker>(this, "WeightPicker");
            DatePicker = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SolsaTor.Module.User.Controls.CustomDatePicker>(this, "DatePicker");
            AddressPicker = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SolsaTor.Module.User.Controls.CustomAddressPicker>(this, "AddressPicker");
        }
    }
}
