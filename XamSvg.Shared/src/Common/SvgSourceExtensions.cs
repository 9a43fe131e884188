/*
 * Turns an SvgSource's loaded Data into a StringReader, loading it first, synchronously or
 * asynchronously, when it isn't loaded yet. Null comes back when loading fails, leaves the source
 * unloaded, or leaves Data null.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using XamSvg.Abstractions;
using XamSvg.Shared;

namespace Common
{
	static class SvgSourceExtensions
	{
		public static TextReader? ToTextReader (this SvgSource svgSource)
		{
			if (!svgSource.IsLoaded)
			{
				svgSource.EnsureLoaded (false);
			}
			// IsLoaded is checked again because the load attempt above may not have completed it.
			if (svgSource.IsLoaded && !svgSource.HasLoadError && svgSource.Data != null)
			{
				return new StringReader (svgSource.Data);
			}
			return null;
		}
		public async static Task<TextReader?> ToTextReaderAsync (this SvgSource svgSource, CancellationToken cancellationToken)
		{
			if (!svgSource.IsLoaded)
			{
				await svgSource.LoadAsync (cancellationToken);
			}
			if (svgSource.IsLoaded && !svgSource.HasLoadError && svgSource.Data != null)
			{
				return new StringReader (svgSource.Data);
			}
			return null;
		}
	}
}
