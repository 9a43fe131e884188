using App.Svg;
using XamSvg.Shared.Utils;

namespace XamSvg.Internals.Utils
{
    /// <summary>
    /// A native matrix factory, to create native matrixes on the native bridge that satisfy <see cref="IMatrix" />
    /// </summary>
    public class MatrixFactory : IMatrixFactory
    {
        /// <summary>
        /// Returns a new matrix on each call; nothing is cached or shared.
        /// </summary>
        public IMatrix Create() => new SvgMatrix();
    }
}
