// Not an Android API: what the Mono.Android stand-in's canvas and paths record, so that what an
// app draws on this machine can be seen.
using Android.Graphics;

namespace Android.Hosting
{
    /// <summary>One drawing call a canvas received ("drawPath", "drawColor", "drawBitmap"), its
    /// arguments, and the canvas matrix in force.</summary>
    public sealed class DrawOperation
    {
        internal DrawOperation(string name, object[] arguments, Matrix matrix)
        {
            Name = name;
            Arguments = arguments;
            Matrix = matrix;
        }

        public string Name { get; }
        public object[] Arguments { get; }
        public Matrix Matrix { get; }

        /// <summary>Where the point x,y of the drawing lands on the canvas.</summary>
        public (float X, float Y) Map(float x, float y)
        {
            var pts = new[] { x, y };
            Matrix.MapPoints(pts);
            return (pts[0], pts[1]);
        }
    }

    /// <summary>One segment of a path ("moveTo", "lineTo", "quadTo", "cubicTo", "close") and its points.</summary>
    public sealed class PathOperation
    {
        internal PathOperation(string verb, params float[] points)
        {
            Verb = verb;
            Points = points;
        }

        public string Verb { get; }
        public float[] Points { get; }
    }
}
