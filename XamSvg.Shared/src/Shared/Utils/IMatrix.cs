/*
 * Declares a disposable matrix abstraction whose six values are set and read in the same
 * r11-to-r23 order, built up by Concat, Translate, Scale, Skew and Rotate, and applied to points.
 */
using System;
using System.Drawing;

namespace XamSvg.Shared.Utils;

public interface IMatrix: IDisposable
{
    void Concat(IMatrix matrix);
    void SetValues(float r11, float r12, float r13, float r21, float r22, float r23);
    (float r11, float r12, float r13, float r21, float r22, float r23) GetValues();
    void Translate(float tx, float ty);
    void Scale(float sx, float sy);
    void Skew(float v1, float v2);
    void Rotate(float angleDeg);
    IMatrix Invert();
    PointF TransformPoint(PointF point);
    IMatrix Clone();
}
