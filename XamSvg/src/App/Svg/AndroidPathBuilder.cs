/*
 * Turns path drawing commands into an Android Path, converting each double coordinate to float
 * along the way. Moves, curves and closes map straight onto the Path. AddArc approximates an
 * elliptical arc with cubic Bézier segments: it builds them on a unit circle and then maps them
 * into place. SetFillType also copies the chosen rule into the base class's IsEvenOdd flag. The
 * finished geometry is read through NativePath.
 */
using Android.Graphics;
using System;
using StringResources;

namespace App.Svg
{
    class AndroidPathBuilder : PathBuilderBase
    {
        private readonly Path path = new Path();

        internal Path NativePath => path;

        /// <summary>
        /// A fill rule equal to resource string 42 selects even-odd filling. Any other value, null
        /// included, falls back to winding.
        /// </summary>
        protected override void SetFillType(string fillRule)
        {
            if (fillRule == ResourceStrings.LocalizedString42())
            {
                base.IsEvenOdd = true;
                path.SetFillType(Path.FillType.EvenOdd);
                return;
            }

            base.IsEvenOdd = false;
            path.SetFillType(Path.FillType.Winding);
        }

        protected override void MoveTo(double x, double y)
        {
            path.MoveTo((float)x, (float)y);
        }

        protected override void CubicTo(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            path.CubicTo((float)x1, (float)y1, (float)x2, (float)y2, (float)x3, (float)y3);
        }

        protected override void QuadTo(double x1, double y1, double x2, double y2)
        {
            path.QuadTo((float)x1, (float)y1, (float)x2, (float)y2);
        }

        /// <summary>
        /// Drawing starts from the current point, so the caller must already have placed it at the
        /// arc start; the unit arc's own start point is never emitted. Unit points are scaled, then
        /// rotated, then moved. For rx=2, ry=1, rotation 90 and center (10,5), the unit point (1,0)
        /// becomes (2,0), then (0,2), then (10,7).
        /// </summary>
        protected override void AddArc(double cx, double cy, double rx, double ry, double startAngle, double sweepAngle, double rotation, double endX, double endY)
        {
            var points = CreateUnitArc(startAngle, sweepAngle);
            var transform = new Matrix();
            transform.PostScale((float)rx, (float)ry);
            transform.PostRotate((float)rotation);
            transform.PostTranslate((float)cx, (float)cy);
            transform.MapPoints(points);
            // Overwrites the last computed end point with the exact target, so rounding in the
            // trig and matrix steps cannot leave the arc apart from where the next command starts.
            points[points.Length - 2] = (float)endX;
            points[points.Length - 1] = (float)endY;

            // Each group of six floats is one segment: two control points, then its end point.
            for (var i = 0; i < points.Length; i += 6)
            {
                path.CubicTo(points[i], points[i + 1], points[i + 2], points[i + 3], points[i + 4], points[i + 5]);
            }
        }

        /// <summary>
        /// Splits the sweep into segments of at most 90 degrees; for example, 200 gives
        /// ceil(2.22)=3 segments of 66.67 each. A zero sweep yields no segments, so the end-point
        /// writes in AddArc need a nonzero sweep.
        /// </summary>
        private float[] CreateUnitArc(double startAngle, double sweepAngle)
        {
            var segments = (int)Math.Ceiling(Math.Abs(sweepAngle) / 90d);
            startAngle = PathBuilderBase.Radians(startAngle);
            sweepAngle = PathBuilderBase.Radians(sweepAngle);
            var segmentAngle = (float)(sweepAngle / segments);
            // Handle length is 4/3·tan(θ/4), written through the half angle; for a 90-degree
            // segment it is 1.3333·0.7071/1.7071 ≈ 0.5523 of the radius.
            var handle = 1.3333333333333333 * Math.Sin(segmentAngle / 2d) / (1d + Math.Cos(segmentAngle / 2d));
            var points = new float[segments * 6];
            var index = 0;

            for (var i = 0; i < segments; i++)
            {
                double angle = startAngle + i * segmentAngle;
                var cos = Math.Cos(angle);
                var sin = Math.Sin(angle);
                // The first control point leaves the segment start along its tangent (-sin, cos),
                // scaled by the handle.
                points[index++] = (float)(cos - handle * sin);
                points[index++] = (float)(sin + handle * cos);

                angle += segmentAngle;
                cos = Math.Cos(angle);
                sin = Math.Sin(angle);
                // The second control point comes back from the segment end along the reversed
                // tangent.
                points[index++] = (float)(cos + handle * sin);
                points[index++] = (float)(sin - handle * cos);
                points[index++] = (float)cos;
                points[index++] = (float)sin;
            }

            return points;
        }

        protected override void Close()
        {
            path.Close();
        }
    }
}
