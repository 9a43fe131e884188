/*
 * Android-backed IColor that stores a packed ARGB value as a Color.
 */
using Android.Graphics;
using XamSvg.Shared.Cross;

namespace XamSvg
{
    public class AndroidColor : IColor
    {
        public Color Color;

        public void SetColor(uint argb) => Color = new Color((int)argb);
    }
}
