using System;
using XamSvg.Shared.Cross;

namespace XamSvg.Shared.Utils
{
    /// <summary>
    /// Fits a drawing's size into an area by a fill mode.
    /// </summary>
    public static class DimensionExtensions
    {
        /// <summary>
        /// Replaces width and height with the size the drawing takes in the fill area, and returns
        /// the horizontal and vertical scale factors applied. Fit keeps the aspect ratio inside the
        /// area, FitCrop keeps it while covering the whole area, Fill stretches to the area. A size
        /// with no width or height is left as it is, with factors of 1.
        /// </summary>
        public static (double, double) Scale(ref double width, ref double height, double fillWidth, double fillHeight, SvgFillMode fillMode)
        {
            if (width <= 0 || height <= 0)
            {
                return (1, 1);
            }

            var scaleX = fillWidth / width;
            var scaleY = fillHeight / height;

            switch (fillMode)
            {
                case SvgFillMode.Fill:
                    break;
                case SvgFillMode.FitCrop:
                    scaleX = scaleY = Math.Max(scaleX, scaleY);
                    break;
                default:
                    scaleX = scaleY = Math.Min(scaleX, scaleY);
                    break;
            }

            width *= scaleX;
            height *= scaleY;
            return (scaleX, scaleY);
        }
    }
}
