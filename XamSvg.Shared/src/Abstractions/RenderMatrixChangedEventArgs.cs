/*
 * Carries a render transform matrix to event handlers; RenderTransform returns the same matrix
 * passed to the constructor.
 */
using System;
using XamSvg.Shared.Utils;

namespace XamSvg.Abstractions
{
    public class RenderMatrixChangedEventArgs : EventArgs
    {
        readonly IMatrix? matrix;
        public IMatrix RenderTransform => matrix;
        public RenderMatrixChangedEventArgs(IMatrix renderTransform)
        {
            this.matrix = renderTransform;
        }
    }
}
