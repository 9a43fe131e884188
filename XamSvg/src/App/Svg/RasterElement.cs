/*
 * Element that stores a width and height in fields ao and ap. It exposes bitmap aq only when
 * parsing succeeded, and its Finish does nothing.
 */
using Android.Graphics;

namespace App.Svg
{
    class RasterElement : SvgElementBase
    {
        public Bitmap RenderedBitmap()
        {
            return this.ParseSucceeded ? this.aq : null;
        }

        public RasterElement(int width, int height)
        {
            this.ao = width;
            this.ap = height;
        }

        public override void Finish()
        {
        }
    }
}
