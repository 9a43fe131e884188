/*
 * Creates IMatrix instances, so callers can get matrices without depending on any implementation.
 */
namespace XamSvg.Shared.Utils;

public interface IMatrixFactory
{
    IMatrix Create();
}
