/*
 * Contract for a per-scheme handler: it extracts a path from a scheme string and loads a source as
 * a string, either blocking or async with cancellation.
 */
using System.Threading;
using System.Threading.Tasks;

namespace XamSvg.Abstractions
{
    public interface ISchemeHandler
    {
        string Scheme { get; }

        bool IsAsync { get; }

        string GetPath(string schemeString);

        string Load(ISvgSource svgSource);

        Task<string> LoadAsync(ISvgSource svgSource, CancellationToken cancel);
    }
}
