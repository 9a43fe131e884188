/*
 * Parses SVG text into an Svg and renders Svg instances into bitmaps or drawables. Every GetSvg
 * overload funnels into the TextReader one: a text color mapping becomes a mapper, a source yields
 * a reader, and a stream is wrapped in a StreamReader. The TextReader overload configures a fresh
 * SvgDocumentHandler and returns its result only when parsing succeeds. Bitmap creation scales the
 * SVG bounds by fill mode, then draws the picture centred in a new bitmap.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Graphics.Drawables;
using Java.Security;
using Math = System.Math;
using App.Svg;
using XamSvg.Shared;
using XamSvg.Shared.Cross;
using XamSvg.Shared.Internal;
using XamSvg.Shared.Utils;
using DimOps = XamSvg.Shared.Utils.DimensionExtensions;

namespace XamSvg
{
    public static class SvgLowLevelFactory
    {
        public static ValueTask<Svg?> GetSvg(SvgSource source, string colorMapping, IMatrix? viewportTransform = null,
            CancellationToken cancel = default)
        {
            return GetSvg(source, SvgColorMapperFactory.FromString(colorMapping), viewportTransform, cancel);
        }

        public static async ValueTask<Svg?> GetSvg(SvgSource source, ISvgColorMapper colorMapper = null, IMatrix? viewportTransform = null,
            CancellationToken cancel = default)
        {
            // A source that produces no reader gives null, and the reader is disposed after
            // parsing completes.
            using var reader = await source.GetTextReader(cancel);
            return reader == null
                ? null
                : GetSvg(reader, colorMapper, viewportTransform, cancel);
        }

        public static Svg? GetSvg(Stream stream, ISvgColorMapper? colorMapper = null, IMatrix? viewportTransform = null,
            CancellationToken cancel = default)
        {
            // The true argument enables encoding detection from a byte order mark, and disposing
            // the reader also closes the caller's stream.
            using var reader = new StreamReader(stream, true);
            return GetSvg(reader, colorMapper, viewportTransform, cancel);
        }

        public static Svg? GetSvg(TextReader reader, ISvgColorMapper? colorMapper = null, IMatrix? viewportTransform = null,
            CancellationToken cancel = default)
        {
            // A new handler is created for each call, so no parse state carries over between
            // calls.
            var handler = new SvgDocumentHandler();
            ((ISvgHandlerOptions)handler).A(colorMapper);
            ((ISvgHandlerOptions)handler).A(viewportTransform);
            // When TryParse reports failure the result is null and the handler's state is not
            // read.
            return SvgParserHelper.TryParse(reader, handler, cancel, SvgParserHelper.GlobalXmlReaderSettings)
                ? handler.G()
                : null;
        }

        public static SvgPictureDrawable GetDrawable(Svg svg, SvgFillMode fillMode = SvgFillMode.AspectFit)
        {
            if (svg == null)
            {
                throw new ArgumentNullException(Constants.LOG_TAG);
            }

            // Bounds resolve to the viewbox when it is defined and to the computed bounds
            // otherwise. The fill mode and render transform are handed to the drawable unchanged.
            return new SvgPictureDrawable(svg.Picture, svg.Bounds, null)
            {
                FillMode = fillMode,
                SvgRenderTransform = svg.RenderTransform,
            };
        }

        public static Bitmap MakeBitmapFromSvg(Svg svg, int width, int height, SvgFillMode svgFillMode)
        {
            // Viewbox can have different bounds to those specified on the Svg
            var r = svg.Bounds;

            double swidth = r.Width;
            double sheight = r.Height;
            DimOps.Scale(ref swidth, ref sheight,
                width, height,
                svgFillMode);

            // Image and bitmap share the scaled size, so the centring offset in the helper is zero
            // and the picture fills the bitmap.
            return MakeBitmapFromSvg(svg.Picture, (float)swidth, (float)sheight, (float)swidth, (float)sheight);
        }

        public static Bitmap MakeBitmapFromSvg(Svg svg, int width, int height, int bitmapWidth, int bitmapHeight,
            SvgFillMode svgFillMode)
        {
            // Viewbox can have different bounds to those specified on the Svg
            var r = svg.Bounds;

            double swidth = r.Width;
            double sheight = r.Height;
            DimOps.Scale(ref swidth, ref sheight,
                width, height,
                svgFillMode);

            // The image keeps the scaled size while the bitmap takes the requested size, leaving
            // the helper to centre the image.
            return MakeBitmapFromSvg(svg.Picture, (float)swidth, (float)sheight, bitmapWidth, bitmapHeight);
        }

        private static Bitmap MakeBitmapFromSvg(Picture picture, float imWidth, float imHeight, float bitmapWidth,
            float bitmapHeight)
        {
            // Sizes are rounded to whole pixels, and the Argb8888 configuration keeps
            // transparency.
            var bitmap = Bitmap.CreateBitmap((int)Math.Round(bitmapWidth), (int)Math.Round(bitmapHeight),
                Bitmap.Config.Argb8888);
            var bitmapRect = new RectF(0, 0, imWidth, imHeight);
            // For example, a 120x100 bitmap with an 80x100 image gives an offset of (20, 0), so
            // the image occupies x from 20 to 100.
            bitmapRect.Offset((bitmapWidth - imWidth) / 2F, (bitmapHeight - imHeight) / 2F);
            // DrawPicture stretches the picture into bitmapRect, and the canvas is disposed at
            // once while the caller keeps the bitmap.
            using (var c = new Canvas(bitmap)) c.DrawPicture(picture, bitmapRect);

            return bitmap;
        }
    }
}
