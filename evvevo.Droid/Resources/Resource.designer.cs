// The resource ids of Resources/ (what aapt writes to Resource.designer.cs; written by hand here,
// since no Android build runs): one constant per resource file, id and style.
namespace evvevo.Droid
{
    public partial class Resource
    {
        public partial class Id
        {
            // values/ids.xml
            public const int upgrade_layout_root = 0x7f080000;
        }

        public partial class Layout
        {
            // layout/SplashActivity.xml
            public const int SplashActivity = 0x7f0b0000;
            // layout/Tabbar.xml
            public const int Tabbar = 0x7f0b0001;
            // layout/Toolbar.xml
            public const int Toolbar = 0x7f0b0002;
        }

        public partial class Mipmap
        {
            // mipmap/icon.png
            public const int icon = 0x7f0d0000;
        }

        public partial class Style
        {
            // values/styles.xml
            public const int MainTheme = 0x7f100000;
            public const int MainTheme_Splash = 0x7f100001;
        }
    }
}
