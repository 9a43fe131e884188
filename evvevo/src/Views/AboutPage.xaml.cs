/*
 * Builds the page's XAML-defined controls, then fills one label with the audio version read from
 * AudioVersionController when the page is constructed.
 */
using evvevo.ViewModels;
using SolsaTor.UI.Views;
using SolsaTor.Core.Audio;
using SolsaTor.EvveVo.Controller;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace evvevo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPageBase
    {
       
        public AboutPage()
        {
            // Must run first, since it creates labelAudioVersion, which the next line sets.
            InitializeComponent();
            this.labelAudioVersion.Text = "音频版本: v" + AudioVersionController.Instance.CurrentAudioVersion;
        }       
    }
}
