// Stand-in for XF.Material's Android entry: Init registers the platform utility (status bar
// colour) and the popups it shows through; HandleBackButton gives a back press to an open dialog
// or popup first.
using System;
using Xamarin.Forms;
using XF.Material.Forms;

namespace XF.Material.Droid
{
    public static class Material
    {
        public static void Init(global::Android.Content.Context context, global::Android.OS.Bundle bundle)
        {
            Rg.Plugins.Popup.Popup.Init(context);
            DependencyService.RegisterSingleton<IMaterialUtility>(new MaterialUtility());
        }

        public static void HandleBackButton(Action backAction) => Rg.Plugins.Popup.Popup.SendBackPressed(backAction);

        /// <summary>The status bar colour; the Android stand-in draws no status bar, so it is kept here.</summary>
        private sealed class MaterialUtility : IMaterialUtility
        {
            public Color StatusBarColor { get; private set; }

            public void ChangeStatusBarColor(Color color) => StatusBarColor = color;
        }
    }
}
