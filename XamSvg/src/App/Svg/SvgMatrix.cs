/*
 * Implements IMatrix over an Android Matrix for SVG transforms. Every operation pre-concatenates,
 * so the newest call acts first on mapped points, which lets transforms be applied in the order
 * they are read. Invert and Clone return new wrappers around separate matrices, and Dispose
 * releases the native one.
 */
using System;
using System.Drawing;
using Android.Graphics;
using XamSvg.Shared.Utils;
using PointF = System.Drawing.PointF;

namespace App.Svg
{
    sealed class SvgMatrix : IMatrix, IDisposable
    {
        public Matrix NativeMatrix = new Matrix();

        public SvgMatrix()
        {
            NativeMatrix.Reset();
        }

        /// <summary>
        /// The argument must be an SvgMatrix; any other IMatrix throws InvalidCastException on the
        /// cast.
        /// </summary>
        public void Concat(IMatrix matrix)
        {
            NativeMatrix.PreConcat(((SvgMatrix)matrix).NativeMatrix);
        }

        /// <summary>
        /// Fills a row-major 3x3 matrix whose bottom row is the affine 0, 0, 1. GetValues returns
        /// the same six leading entries.
        /// </summary>
        public void SetValues(float r11, float r12, float r13, float r21, float r22, float r23)
        {
            NativeMatrix.SetValues(new float[]{r11, r12, r13, r21, r22, r23, 0, 0, 1});
        }

        public (float, float, float, float, float, float) GetValues()
        {
            var result = new float[9];
            NativeMatrix.GetValues(result);
            return (result[0], result[1], result[2], result[3], result[4], result[5]);
        }

        public void Translate(float tx, float ty)
        {
            NativeMatrix.PreTranslate(tx, ty);
        }

        public void Scale(float sx, float sy)
        {
            NativeMatrix.PreScale(sx, sy);
        }

        public void Skew(float v1, float v2)
        {
            NativeMatrix.PreSkew(v1, v2);
        }

        public void Rotate(float angleDeg)
        {
            NativeMatrix.PreRotate(angleDeg);
        }

        public IMatrix Invert()
        {
            var m = new Matrix();
            NativeMatrix.Invert(m);
            return new SvgMatrix {NativeMatrix = m};
        }

        public PointF TransformPoint(PointF point)
        {
            var pts = new[] { point.X, point.Y };
            NativeMatrix.MapPoints(pts);
            return new PointF(pts[0], pts[1]);
        }

        /// <summary>
        /// Because each step pre-concatenates, a mapped point is first shifted by (-x,-y), then
        /// rotated about the origin, then shifted back, so it turns around (x,y).
        /// </summary>
        public void RotateAround(float angle, float x, float y)
        {
            Translate(x, y);
            Rotate(angle);
            Translate(-x, -y);
        }

        public void Dispose()
        {
            NativeMatrix.Dispose();
        }

        public IMatrix Clone()
        {
            return new SvgMatrix {NativeMatrix = new Matrix(NativeMatrix)};
        }
    }
}
