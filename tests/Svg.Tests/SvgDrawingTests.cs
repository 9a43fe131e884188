using System.Linq;
using Android.Graphics;
using Android.Util;
using App.Svg;
using XamSvg;
using XamSvg.Shared.Cross;
using Xunit;

namespace Svg.Tests
{
    // What of the SVG library runs without its hidden strings: path data read into an Android
    // path, and a recorded picture drawn by SvgPictureDrawable onto the stand-in's canvas. The
    // document parser (SvgElementBase and its driver) is not in the build.
    public class SvgDrawingTests
    {
        static Path BuildPath(string data)
        {
            var builder = new AndroidPathBuilder();
            builder.Build(data, null);
            return builder.NativePath;
        }

        static (string Verb, float X, float Y)[] Ends(Path path) =>
            path.Operations.Select(o => o.Points.Length == 0 ? (o.Verb, 0f, 0f) : (o.Verb, o.Points[^2], o.Points[^1])).ToArray();

        [Fact]
        public void PathDataBecomesMovesLinesAndCloses()
        {
            // Absolute and relative commands, a relative move after a close, and the implicit
            // line that repeats after it.
            var path = BuildPath("M10 10 h80 v80 H10 z m30,30 l20 0 0 20z");

            Assert.Equal(new (string, float, float)[]
            {
                ("moveTo", 10, 10), ("cubicTo", 90, 10), ("cubicTo", 90, 90), ("cubicTo", 10, 90), ("close", 0, 0),
                ("moveTo", 40, 40), ("cubicTo", 60, 40), ("cubicTo", 60, 60), ("close", 0, 0),
            }, Ends(path));
            Assert.Equal(Path.FillType.Winding, path.GetFillType());
        }

        [Theory]
        [InlineData("M0 50 A50 50 0 0 1 100 50")]
        // Radii too small to reach the end point are scaled up to the half-circle.
        [InlineData("M0 50 A10 10 0 0 1 100 50")]
        public void ArcOverTheTopIsTwoQuarterCurves(string data)
        {
            var ends = Ends(BuildPath(data));

            Assert.Equal(3, ends.Length);
            Assert.Equal("cubicTo", ends[1].Verb);
            Assert.Equal(50, ends[1].X, 3);
            Assert.Equal(0, ends[1].Y, 3);
            Assert.Equal(("cubicTo", 100f, 50f), ends[2]);
        }

        [Theory]
        [InlineData(SvgFillMode.Fit, false, 0, 0, 0, 50, 200, 150)]
        [InlineData(SvgFillMode.Fill, false, 0, 0, 0, 0, 200, 200)]
        [InlineData(SvgFillMode.FitCrop, false, 0, 0, -100, 0, 300, 200)]
        // Right-to-left with AutoMirrored draws the picture mirrored across the view.
        [InlineData(SvgFillMode.Fit, true, 0, 0, 200, 50, 0, 150)]
        // The mirror keeps the canvas translation and the view's left edge.
        [InlineData(SvgFillMode.Fit, true, 50, 10, 260, 50, 60, 150)]
        public void DrawableDrawsThePictureFittedIntoItsBounds(SvgFillMode mode, bool rtl, int left, float canvasShift, float x0, float y0, float x1, float y1)
        {
            var picture = new Picture();
            var recording = picture.BeginRecording(100, 50);
            recording.DrawPath(BuildPath("M0 0 L100 0 L100 50 Z"), new Paint());
            picture.EndRecording();

            var drawable = new SvgPictureDrawable(picture, new RectF(0, 0, 100, 50))
            {
                FillMode = mode,
                AutoMirrored = rtl,
                MyLayoutDirection = rtl ? LayoutDirections.Rtl : LayoutDirections.Ltr,
            };
            drawable.SetBounds(left, 0, left + 200, 200);
            var canvas = new Canvas(Bitmap.CreateBitmap(400, 200, Bitmap.Config.Argb8888));
            canvas.Translate(canvasShift, 0);
            drawable.Draw(canvas);

            var drawn = canvas.Operations.Single(o => o.Name == "drawPath");
            Assert.Equal((x0, y0), drawn.Map(0, 0));
            Assert.Equal((x1, y1), drawn.Map(100, 50));
            Assert.Equal(1, canvas.SaveCount);
        }
    }
}
