/*
 * Resolves SVG source strings for three schemes: fetched over HTTP, read from embedded resources,
 * or carried inline as text or data URIs. Each GetPath returns null when the string isn't its
 * scheme, an empty string when it is but has no usable path, and otherwise the path or content.
 * Each handler implements only the load method that matches its IsAsync value, and the other one
 * throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using XamSvg.Abstractions;
using XamSvg.Shared;
using XamSvg.Shared.Internal;

namespace Common
{
	class HttpSchemeHandler : XamSvg.Abstractions.ISchemeHandler
	{
		public string Scheme => "http";
		public bool IsAsync => true;

		public string Load(ISvgSource svgSource)
		{
			throw new NotSupportedException ();
		}

		public async Task<string> LoadAsync(ISvgSource svgSource, CancellationToken cancel)
		{
			// Every failure ends in a null result: exceptions raised after cancellation is
			// requested are dropped silently, and others are written to the console.
			try
			{
				var httpClient = new HttpClient();
				var resp = await httpClient.GetAsync(svgSource.Path, cancel);
				var ret = await resp.Content.ReadAsStringAsync ();
				return ret;
			}
			catch (Exception) when (cancel.IsCancellationRequested)
			{
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
			}
			return null;
		}

		public string GetPath(string schemeString)
		{
			if (schemeString.StartsWith("http", true, CultureInfo.InvariantCulture)
				|| schemeString.StartsWith("https", true, CultureInfo.InvariantCulture))
			{
				// A prefix match that isn't an absolute URI, such as "httpdoc", yields an empty
				// string rather than null.
				if (Uri.TryCreate(schemeString, UriKind.Absolute, out _))
				{
					return schemeString;
				}
				return string.Empty;
			}
			// NOT SUPPORTED
			return null;
		}
	}

	class FileSchemeHandler : XamSvg.Abstractions.ISchemeHandler
	{
		public string Scheme => "resource";
		public bool IsAsync => false;
		public string? Load (ISvgSource svgSource)
		{
			if (svgSource.Path == null) {
				return null;
			}
			return new StreamReader (SvgParserHelper.GetStreamFromEmbeddedResources (svgSource.Path)).ReadToEnd ();
		}
		public Task<string> LoadAsync (ISvgSource svgSource, CancellationToken cancel)
		{
			throw new NotSupportedException();
		}
		public string GetPath (string schemeString)
		{
			// Strips the 4-character "res:" prefix, ignoring case: "res:icons.a.svg" gives
			// "icons.a.svg", and "res:" alone gives an empty string.
			if (schemeString.StartsWith ("res:", true, CultureInfo.InvariantCulture))
			{
				if (schemeString.Length > 4)
				{
					return schemeString.Substring(4);
				}
				return string.Empty;
			}
			// NOT SUPPORTED
			return null;
		}
	}
	class DataSchemeHandler : XamSvg.Abstractions.ISchemeHandler
	{
		/// <summary>
		/// Each optional group stops at the next ";" or ","; GetPath accepts a match only when
		/// charset is "UTF-8", ignoring case.
		/// </summary>
		static readonly Regex regex = new Regex (@"^data:image/svg\+xml(;(?:charset=)?(?<charset>[^;,]*))?(;(?<encoding>[^;,]*))?,(?<data>.*)");
		public string Scheme => "data";
		public bool IsAsync => false;

		public string? Load (ISvgSource svgSource)
		{
			// Returns the path unchanged as the loaded text.
			return svgSource.Path;
		}
		public Task<string> LoadAsync (ISvgSource svgSource, CancellationToken cancel)
		{
			throw new NotSupportedException();
		}

		public string? GetPath (string schemeString)
		{
			// Raw markup beginning "<svg", or text beginning with the other fixed prefix, is
			// returned whole, with nothing stripped.
			if (schemeString.StartsWith ("<svg", true, CultureInfo.InvariantCulture) || schemeString.StartsWith ("/9j/4AAQ", true, CultureInfo.InvariantCulture))
			{
				return schemeString;
			}
			else if (schemeString.StartsWith ("svgasset:", true, CultureInfo.InvariantCulture))
			{
				// The "svgasset:" prefix has 9 characters and is removed from the returned text.
				if (schemeString.Length > 9)
				{
					return schemeString.Substring(9);
				}
				return string.Empty;
			}
			else if (schemeString.StartsWith ("data:image/svg", true, CultureInfo.InvariantCulture))
			{
				var m = regex.Match (schemeString);
				// Without a charset, as in "data:image/svg+xml,<svg/>", the charset group is
				// empty, so the test fails and an empty string is returned.
				if (m.Success && string.Equals (m.Groups ["charset"].Value, "UTF-8", StringComparison.OrdinalIgnoreCase))
				{
					// Only UTF-8 is supported
					if (!string.IsNullOrWhiteSpace (m.Groups ["data"].Value))
					{
						var ret = m.Groups ["data"].Value;
						// Any non-empty encoding name is decoded as base64:
						// "data:image/svg+xml;charset=utf-8;base64,..." gives the decoded UTF-8
						// text, and malformed base64 makes Convert throw FormatException out of
						// GetPath.
						if (m.Groups ["encoding"].Success && !string.IsNullOrEmpty (m.Groups ["encoding"].Value))
						{
							var data = Convert.FromBase64String(ret);
							ret = Encoding.UTF8.GetString(data);
						}
						return ret;
					}
				}
				return string.Empty;
			}
			// NOT SUPPORTED
			return null;
		}
	}
}
