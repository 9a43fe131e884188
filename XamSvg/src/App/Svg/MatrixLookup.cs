/*
 * Returns the Android matrix for an SVG transform string, passing null straight through as null.
 */
using Android.Graphics;

namespace App.Svg
{
    class MatrixLookup
    {
        public static Matrix LookupMatrix(string transform)
        {
            if (transform == null)
            {
                return null;
            }

            return G<SvgMatrix>.A(transform).NativeMatrix;
        }
    }
}
