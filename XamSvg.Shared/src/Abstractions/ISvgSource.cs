/*
 * Describes a source by three strings: its scheme, path and data.
 */
namespace XamSvg.Abstractions
{
    public interface ISvgSource
    {
        string Scheme { get; }

        string Path { get; }

        string Data { get; }
    }
}
