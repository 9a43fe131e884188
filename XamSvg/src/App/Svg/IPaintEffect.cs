/*
 * Contract for effects that change an Android Paint before drawing.
 */
using Android.Graphics;

namespace App.Svg
{
    interface IPaintEffect
    {
        void Apply(Paint p0);
    }
}
