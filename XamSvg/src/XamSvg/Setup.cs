/*
 * The static constructor runs Bootstrap.Initialize once, before the first use of Setup. InitSvgLib
 * then installs the AndroidColor factory for CxColor.
 */
using App.Svg;
using XamSvg.Shared;
using XamSvg.Shared.Cross;

namespace XamSvg
{
    public static class Setup
    {
        static Setup()
        {
            Bootstrap.Initialize();
        }

        public static void InitSvgLib()
        {
            // An existing factory is left in place, so repeated calls, or a factory set earlier,
            // are not overwritten.
            if (CxColor.CreateColor is null)
            {
                CxColor.CreateColor = () => new AndroidColor();
            }
        }
    }
}
