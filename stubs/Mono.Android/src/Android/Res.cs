// Stand-in for Mono.Android's Android.Content.Res and Android.Util: resources, configuration,
// display metrics and the log. The screen is the host phone's: 1080 x 2340 px at 2.75 density,
// 126 px of it taken by the navigation bar.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Hosting;
using Android.Util;

namespace Android.Content.Res
{
    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
    }

    public class Configuration : Java.Lang.Object
    {
        public float FontScale { get; set; } = 1f;
        /// <summary>
        /// A new Configuration starts at 440 dpi and Portrait here, while Android's starts with
        /// density and orientation undefined (0) and a font scale of 1.
        /// </summary>
        public int DensityDpi { get; set; } = DisplayMetrics.DensityDeviceStable;
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    /// <summary>
    /// The app's resources. Identifiers come from the app's generated Resource class (Resource.Drawable,
    /// Resource.Mipmap, ...); resource files are looked for under Resources/ beside the app.
    /// </summary>
    public class Resources : Java.Lang.Object
    {
        internal Resources() { }

        public Configuration Configuration { get; private set; } = new Configuration();

        public DisplayMetrics DisplayMetrics { get; } = DisplayMetrics.Usable();

        /// <summary>
        /// The metrics argument is ignored, and density is taken from config.DensityDpi instead
        /// (440 / 160 gives 2.75). Android applies the metrics passed in.
        /// </summary>
        public void UpdateConfiguration(Configuration config, DisplayMetrics metrics)
        {
            Configuration = config;
            DisplayMetrics.Density = config.DensityDpi / 160f;
            DisplayMetrics.DensityDpi = config.DensityDpi;
        }

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            // Every framework lookup gives 0 here, which is Android's answer for a name it cannot
            // find, although Android has names such as navigation_bar_height under the android
            // package.
            if (defPackage == "android") return 0;
            var field = ResourceFields(defType)?.FirstOrDefault(f => f.Name == name);
            return field == null ? 0 : (int)field.GetValue(null);
        }

        /// <summary>No values tables (dimens.xml) are compiled here, so no dimension is found.</summary>
        public int GetDimensionPixelSize(int id) => throw new NotFoundException("Resource ID #0x" + id.ToString("x"));

        /// <summary>The file of a drawable or mipmap resource, or null when the app ships none.</summary>
        internal string FindFile(int id)
        {
            var (type, name) = Find(id);
            var root = Path.Combine(AppContext.BaseDirectory, "Resources");
            if (name == null || !System.IO.Directory.Exists(root)) return null;
            return System.IO.Directory.GetDirectories(root, type + "*")
                .SelectMany(d => System.IO.Directory.GetFiles(d, name + ".*"))
                .FirstOrDefault();
        }

        private static (string type, string name) Find(int id)
        {
            foreach (var type in new[] { "drawable", "mipmap", "dimen", "layout", "id", "string", "color" })
            {
                var field = ResourceFields(type)?.FirstOrDefault(f => f.FieldType == typeof(int) && (int)f.GetValue(null) == id);
                if (field != null) return (type, field.Name);
            }
            return (null, null);
        }

        private static FieldInfo[] ResourceFields(string defType)
        {
            var nested = defType == "dimen" ? "Dimension" : char.ToUpperInvariant(defType[0]) + defType.Substring(1);
            var assembly = AndroidHost.Application?.GetType().Assembly;
            var resource = assembly?.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested);
            return resource?.GetNestedType(nested)?.GetFields(BindingFlags.Public | BindingFlags.Static);
        }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet : Android.Runtime.IJavaObject { }

    public class DisplayMetrics : Java.Lang.Object
    {
        public const int DensityDeviceStable = 440;
        internal const int ScreenWidth = 1080;
        internal const int ScreenHeight = 2340;
        internal const int NavigationBarHeight = 126;

        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public int DensityDpi { get; set; }

        internal static DisplayMetrics Usable() => new DisplayMetrics
        {
            WidthPixels = ScreenWidth,
            HeightPixels = ScreenHeight - NavigationBarHeight,
            Density = DensityDeviceStable / 160f,
            DensityDpi = DensityDeviceStable,
        };
    }

    /// <summary>Android's log, written to standard error as "I/tag: message".</summary>
    public static class Log
    {
        public static int Debug(string tag, string msg) => Write('D', tag, msg);
        public static int Info(string tag, string msg) => Write('I', tag, msg);
        public static int Warn(string tag, string msg) => Write('W', tag, msg);
        public static int Error(string tag, string msg) => Write('E', tag, msg);

        private static int Write(char level, string tag, string msg)
        {
            var line = $"{DateTime.Now:HH:mm:ss.fff} {level}/{tag}: {msg}";
            Console.Error.WriteLine(line);
            return line.Length;
        }
    }
}
