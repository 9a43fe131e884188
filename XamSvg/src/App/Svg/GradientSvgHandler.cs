/*
 * Exposes shader creation for a bounding rectangle by forwarding to BuildShader, and holds a
 * render matrix field plus a lookup table from integer index to Android tile mode.
 */
using System.Collections.Generic;
using System.Drawing;
using Android.Graphics;

namespace App.Svg
{
    internal partial class GradientSvgHandler : SvgDocumentHandler
    {
        private Matrix renderMatrix;

        public GradientSvgHandler(string value, bool option, Dictionary<string, string> entries)
            : base(value, option, entries)
        {
        }

        public Shader CreateShader(RectangleF bounds)
            => BuildShader(bounds);

        /// <summary>
        /// Index 0 maps to Clamp, 1 to Mirror and 2 to Repeat.
        /// </summary>
        private static readonly Shader.TileMode[] intToTileMode =
            {
                Shader.TileMode.Clamp,
                Shader.TileMode.Mirror,
                Shader.TileMode.Repeat
            };
    }
}
