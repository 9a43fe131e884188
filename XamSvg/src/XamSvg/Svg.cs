using System.Drawing;
using Android.Graphics;
using XamSvg.Shared.Utils;

namespace XamSvg
{
    public class Svg
    {
        private readonly Picture _picture;
        private readonly IMatrix _renderTransform;
        private readonly RectangleF _definedBounds;
        private readonly RectangleF _computedBounds;

        /// <summary>
        /// Exposes the recorded picture as held; callers share the same instance.
        /// </summary>
        public Picture Picture => _picture;

        // The defined (ie Svg.ViewBox) Bounds of the Svg, if there are no defined Bounds the computed bounds are returned
        public RectangleF Bounds => DefinedBounds.IsEmpty ? ComputedBounds : DefinedBounds;

        public IMatrix RenderTransform => _renderTransform;

        // The defined bounds of the Svg without any defaulting applied.

#pragma warning disable CA1721 // Bounds is a much better name.
        public RectangleF DefinedBounds => _definedBounds;
#pragma warning restore CA1721 // Bounds is a much better name.

        // The just the computed bounds of the graphics (when the content isn't empty) 
        public RectangleF ComputedBounds => _computedBounds;

        /// <summary>
        /// Values are stored as given with no validation; an empty pBounds makes Bounds fall back
        /// to pComputedBounds.
        /// </summary>
        public Svg(Picture pPicture, RectangleF pBounds, RectangleF pComputedBounds, IMatrix renderTransform)
        {
            _picture = pPicture;
            _definedBounds = pBounds;
            _computedBounds = pComputedBounds;
            _renderTransform = renderTransform;
        }
    }
}
