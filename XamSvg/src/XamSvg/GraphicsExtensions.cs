/*
 * Converts packed color values to Android colors and scales sizes. Scale copies the size into
 * doubles and lets DimensionExtensions.Scale adjust them for the fill area and mode. It writes the
 * adjusted dimensions back into the caller's size and returns the pair that call produces as a
 * separate SizeF.
 */
using Android.Graphics;
using XamSvg.Shared.Cross;
using XamSvg.Shared.Utils;
using SizeF = System.Drawing.SizeF;

namespace XamSvg
{
    /// <summary>
    /// Color conversion and sizing helpers for Android graphics.
    /// </summary>
    public static class GraphicsExtensions
    {
        /// <summary>
        /// The unsigned value is cast to int, which keeps its bits in an unchecked context, so
        /// alpha, red, green and blue stay in place.
        /// </summary>
        public static Color Color(this uint cxColor) => new Color((int)cxColor);

        public static SizeF Scale(ref SizeF size, float fillWidthPixels, float fillHeightPixels, SvgFillMode fillMode)
        {
            double width = size.Width;
            double height = size.Height;

            var scaledSize = DimensionExtensions.Scale(ref width, ref height, fillWidthPixels, fillHeightPixels, fillMode);

            size.Width = (float)width;
            size.Height = (float)height;

            return new SizeF((float)scaledSize.Item1, (float)scaledSize.Item2);
        }
    }
}
