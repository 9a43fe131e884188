namespace SolsaTor.Module.Sleep.Views
{
    public partial class SleepPage
    {
        /// <summary>
        /// Loads SleepPage.xaml and finds the named elements whose fields SleepPage.xaml.cs holds.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void InitializeComponent()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(SleepPage));
            meteorView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Lottie.Forms.AnimationView>(this, "meteorView");
            StackLayoutSleepStage = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>(this, "StackLayoutSleepStage");
            GridSleep = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "GridSleep");
            sleepPeriodCircle = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::SolsaTor.Module.Sleep.Controls.SleepPeriodCircle>(this, "sleepPeriodCircle");
            gridPara = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "gridPara");
        }
    }
}
