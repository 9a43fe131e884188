using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SelreLix.Core.Events;
using SolsaTor.Core.Common.Themes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolsaTor.UI.Themes
{
    /// <summary>
    /// Puts the light or the dark theme's resources into the application's resources and announces
    /// the change with a <see cref="ThemeChangedEvent"/>.
    /// </summary>
    public class ThemeHelper : ThemeHelperBase
    {
        public static ThemeHelper Instance { get; } = new ThemeHelper();

        private ResourceDictionary _lightTheme;
        private ResourceDictionary _darkTheme;

        /// <summary>The dictionaries of the theme now in the application's merged dictionaries.</summary>
        private readonly List<ResourceDictionary> _applied = new List<ResourceDictionary>();

        public override AppTheme CurrentTheme { get; set; }

        public override ChangeThemeMode ChangeThemeMode { get; set; } = ChangeThemeMode.Manual;

        public override TimeSpan LightThemeTime { get; set; } = TimeSpan.FromHours(7);

        public override TimeSpan DarkThemeTime { get; set; } = TimeSpan.FromHours(19);

        private ThemeHelper()
        {
        }

        /// <summary>Takes the two themes and applies the one that <see cref="ChangeThemeMode"/> chooses.</summary>
        public void Init(ResourceDictionary lightTheme, ResourceDictionary darkTheme)
        {
            _lightTheme = lightTheme;
            _darkTheme = darkTheme;
            InitInner();
        }

        protected override AppTheme GetSystemTheme()
            => Application.Current.RequestedTheme == OSAppTheme.Dark ? AppTheme.Dark : AppTheme.Light;

        /// <summary>
        /// Replaces the previous theme in the application's merged dictionaries; an unspecified theme
        /// counts as light. The theme's own merged dictionaries are merged beside it, since
        /// Resources["key"] looks into merged dictionaries one level deep only (DynamicResource and
        /// StaticResource look deeper).
        /// </summary>
        protected override void UpdateThemeResource()
        {
            var theme = CurrentTheme == AppTheme.Dark ? _darkTheme : _lightTheme;
            var merged = Application.Current.Resources.MergedDictionaries;
            foreach (var dictionary in _applied)
            {
                merged.Remove(dictionary);
            }
            _applied.Clear();
            _applied.AddRange(WithMerged(theme).Distinct());
            foreach (var dictionary in _applied)
            {
                merged.Add(dictionary);
            }
            EventBus.Instance.Publish(new ThemeChangedEvent(CurrentTheme));
        }

        /// <summary>
        /// The dictionaries merged into <paramref name="dictionary"/>, deepest first, then the dictionary
        /// itself. One that merges another by Source is taken as that dictionary and a plain copy of its
        /// own entries: Forms announces a dictionary with a Source, when it is added, with empty
        /// (null-keyed) entries in place of the merged ones, which pages with resources of their own
        /// cannot take.
        /// </summary>
        private static IEnumerable<ResourceDictionary> WithMerged(ResourceDictionary dictionary)
        {
            var merged = dictionary.MergedDictionaries.SelectMany(WithMerged);
            if (dictionary.Source == null)
            {
                return merged.Append(dictionary);
            }
            var own = new ResourceDictionary();
            foreach (var entry in dictionary)
            {
                own.Add(entry.Key, entry.Value);
            }
            return WithMerged(FromSource(dictionary)).Concat(merged).Append(own);
        }

        /// <summary>A new instance of the dictionary that the Source of <paramref name="dictionary"/> names, beside its own XAML.</summary>
        private static ResourceDictionary FromSource(ResourceDictionary dictionary)
        {
            var ids = dictionary.GetType().Assembly.GetCustomAttributes<XamlResourceIdAttribute>().ToList();
            var folder = Path.GetDirectoryName(ids.First(id => id.Type == dictionary.GetType()).Path);
            var path = Path.Combine(folder, dictionary.Source.OriginalString.Split(';')[0]).Replace('\\', '/');
            return (ResourceDictionary)Activator.CreateInstance(ids.First(id => id.Path == path).Type);
        }
    }
}
