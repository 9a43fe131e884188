/*
 * Provides the public entry points that load an SVG source and turn it into a scaled size, a
 * bitmap or a drawable. Each method first awaits SvgLowLevelFactory.GetSvg, or parses a reader
 * itself, and hands the parsed Svg to SvgLowLevelFactory for scaling and rendering. A missing SVG
 * gives null or a zero size, and the bitmap and drawable methods also return null when
 * cancellation is requested after parsing. The static constructor registers the resource scheme
 * handler before any member is first used.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using App.Svg;
using XamSvg.Shared;
using XamSvg.Shared.Cross;
using XamSvg.Shared.Utils;

using DimOps = XamSvg.Shared.Utils.DimensionExtensions;

namespace XamSvg
{
    /// <summary>
    /// Creates bitmaps and drawables from svg sources.
    /// </summary>
    public static class SvgFactory
    {
        static SvgFactory()
        {
            // The runtime runs this once, before the first access to any SvgFactory member, so
            // resource paths can be resolved from then on.
            SvgSource.SchemeHandlers.Add(new ResourceSchemeHandler());
        }

        /// <summary>
        /// Computes the size the SVG would take inside width x height under fillMode without
        /// rendering anything. A missing SVG yields a zero size, and cancellation is only observed
        /// during loading.
        /// </summary>
        public static async ValueTask<SizeF> GetBounds(SvgSource source, float width, float height,
            SvgFillMode fillMode = SvgFillMode.AspectFit,
            CancellationToken cancel = default)
        {
            var svg = await SvgLowLevelFactory.GetSvg(source, cancel: cancel);
            if (svg == null)
            {
                return default;
            }

            double swidth = svg.Bounds.Width;
            double sheight = svg.Bounds.Height;
            // Scale rewrites swidth and sheight in place, starting from the viewbox size, or from
            // the computed bounds when no viewbox is defined.
            DimOps.Scale(ref swidth, ref sheight, width, height, fillMode);
            return new SizeF((float)swidth, (float)sheight);
        }
        
        /// <summary>
        /// The resulting bitmap takes the scaled SVG size, so its dimensions follow the fill mode
        /// rather than matching width and height exactly.
        /// </summary>
        public static async ValueTask<Bitmap?> GetBitmap(SvgSource source, int width, int height,
            ISvgColorMapper colorMapper = null,
            SvgFillMode svgFillMode = SvgFillMode.AspectFit,
            IMatrix viewportTransform = null,
            CancellationToken cancel = default)
        {
            var svg = await SvgLowLevelFactory.GetSvg(source, colorMapper, viewportTransform, cancel);
            if (svg == null || cancel.IsCancellationRequested)
            {
                return null;
            }

            return SvgLowLevelFactory.MakeBitmapFromSvg(svg, width, height, svgFillMode);
        }

        /// <summary>
        /// Draws the scaled SVG centred inside a bitmap of bitmapWidth x bitmapHeight, which may be
        /// larger than the width x height area.
        /// </summary>
        public static async ValueTask<Bitmap?> GetBitmap(SvgSource source,
            int width, int height,
            int bitmapWidth, int bitmapHeight,
            ISvgColorMapper colorMapper = null,
            SvgFillMode svgFillMode = SvgFillMode.AspectFit,
            IMatrix viewportTransform = null,
            CancellationToken cancel = default)
        {
            // Arguments are validated before any loading, so bad sizes throw even for a source
            // that would fail to load.
            if (bitmapWidth < 0)
            {
                throw new ArgumentException("'bitmapWidth' can't be less than zero");
            }

            if (bitmapHeight < 0)
            {
                throw new ArgumentException("'bitmapHeight' can't be less than zero");
            }

            // The area must fit in the bitmap, though equality is allowed: width 100 with
            // bitmapWidth 120 passes, while width 130 throws.
            if (width > bitmapWidth)
            {
                throw new ArgumentException("'width' > 'bitmapWidth'", nameof(bitmapWidth));
            }

            if (height > bitmapHeight)
            {
                throw new ArgumentException("'height' > 'bitmapHeight'", nameof(bitmapHeight));
            }

            var svg = await SvgLowLevelFactory.GetSvg(source, colorMapper, viewportTransform, cancel);
            if (svg == null || cancel.IsCancellationRequested)
            {
                return null;
            }

            return SvgLowLevelFactory.MakeBitmapFromSvg(svg, width, height, bitmapWidth, bitmapHeight, svgFillMode);
        }

        /// <summary>
        /// Returns a drawable that keeps the picture and its bounds instead of rasterising, and
        /// passes the fill mode along to it.
        /// </summary>
        public static async ValueTask<SvgPictureDrawable> GetDrawable(SvgSource source,
            ISvgColorMapper colorMapper = null,
            SvgFillMode svgFillMode = SvgFillMode.AspectFit,
            IMatrix viewportTransform = null,
            CancellationToken cancel = default)
        {
            var svg = await SvgLowLevelFactory.GetSvg(source, colorMapper, viewportTransform, cancel);
            if (svg == null || cancel.IsCancellationRequested)
            {
                return null;
            }

            return SvgLowLevelFactory.GetDrawable(svg, svgFillMode);
        }

        /// <summary>
        /// Same as the previous overload, except the color mapping arrives as text and is turned
        /// into a mapper by SvgColorMapperFactory.FromString before loading.
        /// </summary>
        public static async ValueTask<SvgPictureDrawable> GetDrawable(SvgSource source,
                                                                string colorMapping,
                                                                SvgFillMode svgFillMode = SvgFillMode.AspectFit,
                                                                IMatrix viewportTransform = null,
                                                                CancellationToken cancel = default)
        {
            var svg = await SvgLowLevelFactory.GetSvg(source, SvgColorMapperFactory.FromString(colorMapping), viewportTransform, cancel);
            if (svg == null || cancel.IsCancellationRequested)
            {
                return null;
            }

            return SvgLowLevelFactory.GetDrawable(svg, svgFillMode);
        }

        /// <summary>
        /// Reads the source text here and parses it with the synchronous TextReader overload. The
        /// reader stays open until the method returns.
        /// </summary>
        internal static async ValueTask<BitmapDrawable?> CreateScaledDrawable(
            Context context,
            SvgSource source,
            int width, int height,
            ISvgColorMapper? colorMapper,
            SvgFillMode fillMode,
            IMatrix? viewPortTransform,
            CancellationToken cancel)
        {
            using var reader = await source.GetTextReader(cancel);
            if (reader == null)
            {
                return null;
            }

            // Parsing runs synchronously on the current thread once the text reader is available.
            var svg = SvgLowLevelFactory.GetSvg(reader, colorMapper, viewPortTransform, cancel);
            if (svg == null || cancel.IsCancellationRequested)
            {
                return null;
            }

            // The fillMode argument decides how the svg fits into width x height.
            var bitmap = SvgLowLevelFactory.MakeBitmapFromSvg(svg, width, height, fillMode);
            // Passing the context resources lets the drawable take the display density from them.
            return new BitmapDrawable(context.Resources, bitmap);
        }
    }
}
