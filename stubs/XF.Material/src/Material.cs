// Stand-in for XF.Material's Material class and its resources: Init takes the application, Use
// reads the app's MaterialConfiguration resource and adds its colours as "Material.Color.*"
// resources, GetResource reads an application resource, and PlatformConfiguration is the
// platform's utility (registered by the Android Material.Init).
using System;
using Xamarin.Forms;
using XF.Material.Forms.Resources;

namespace XF.Material.Forms
{
    public interface IMaterialUtility
    {
        void ChangeStatusBarColor(Color color);
    }

    public static class Material
    {
        private static Application _application;

        public static IMaterialUtility PlatformConfiguration => DependencyService.Get<IMaterialUtility>();

        public static void Init(Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
        }

        public static void Use(string key)
        {
            var application = _application ?? throw new InvalidOperationException("Call Material.Init(Application) before Material.Use");
            if (!application.Resources.TryGetValue(key, out var value) || !(value is MaterialConfiguration configuration))
                throw new ArgumentException($"No MaterialConfiguration resource with the key '{key}' was found.", nameof(key));
            // Only the colour part of the configuration becomes resources here; XF.Material's
            // configuration also carries font settings, which this stub neither holds nor adds as
            // resources.
            var colors = configuration.ColorConfiguration ?? new MaterialColorConfiguration();
            var resources = application.Resources;
            resources["Material.Color.Background"] = colors.Background;
            resources["Material.Color.Error"] = colors.Error;
            resources["Material.Color.OnBackground"] = colors.OnBackground;
            resources["Material.Color.OnError"] = colors.OnError;
            resources["Material.Color.OnPrimary"] = colors.OnPrimary;
            resources["Material.Color.OnSecondary"] = colors.OnSecondary;
            resources["Material.Color.OnSurface"] = colors.OnSurface;
            resources["Material.Color.Primary"] = colors.Primary;
            resources["Material.Color.PrimaryVariant"] = colors.PrimaryVariant;
            resources["Material.Color.Secondary"] = colors.Secondary;
            resources["Material.Color.SecondaryVariant"] = colors.SecondaryVariant;
            resources["Material.Color.Surface"] = colors.Surface;
        }

        /// <summary>The application resource of that key, or the type's default where there is none.</summary>
        public static T GetResource<T>(string key)
        {
            var application = Application.Current ?? _application;
            if (application != null && application.Resources.TryGetValue(key, out var value) && value is T typed) return typed;
            return default;
        }
    }
}

namespace XF.Material.Forms.Resources
{
    public class MaterialColorConfiguration
    {
        public Color Background { get; set; } = Color.FromHex("#EAEAEA");
        public Color Error { get; set; } = Color.FromHex("#B00020");
        public Color OnBackground { get; set; } = Color.Black;
        public Color OnError { get; set; } = Color.White;
        public Color OnPrimary { get; set; } = Color.White;
        public Color OnSecondary { get; set; } = Color.White;
        public Color OnSurface { get; set; } = Color.Black;
        public Color Primary { get; set; } = Color.FromHex("#6200EE");
        public Color PrimaryVariant { get; set; } = Color.FromHex("#3700B3");
        public Color Secondary { get; set; } = Color.FromHex("#6200EE");
        public Color SecondaryVariant { get; set; } = Color.FromHex("#3700B3");
        public Color Surface { get; set; } = Color.White;
    }

    public class MaterialConfiguration
    {
        public MaterialColorConfiguration ColorConfiguration { get; set; }
    }
}
