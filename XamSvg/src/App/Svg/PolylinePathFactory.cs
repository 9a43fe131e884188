/*
 * Builds an open Android Path from interleaved x,y floats: it moves to the first pair, then draws
 * lines through the rest in order.
 */
using Android.Graphics;

namespace App.Svg
{
    class PolylinePathFactory
    {
        /// <summary>
        /// Expects an even-length array holding at least one pair.
        /// </summary>
        internal static Path CreatePolyline(float[] points)
        {
            var path = new Path();
            path.MoveTo(points[0], points[1]);

            for (var i = 2; i < points.Length; i += 2)
            {
                var x = points[i];
                var y = points[i + 1];
                path.LineTo(x, y);
            }

            return path;
        }
    }
}
