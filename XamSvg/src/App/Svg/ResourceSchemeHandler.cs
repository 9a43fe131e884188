/*
 * Loads SVG text from Android raw resources. GetPath strips a recognised scheme prefix from a
 * source string, and LoadAsync turns the remaining path into a resource id. That id is either a
 * plain number or found by name among raw resources in the application package, and the resource
 * stream is then read to a string. Only asynchronous loading is supported, because the synchronous
 * Load always throws.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Util;
using XamSvg.Abstractions;

namespace App.Svg
{
    // An android specific scheme handler that supports resources references.
    // This doesn't make use of any of the Xamarin.Forms functionality to allow direct usage on a native View without
    // Forms attached.
    internal class ResourceSchemeHandler : ISchemeHandler
    {
        public string Scheme => Constants.FILE_SCHEME_ANDROID_RESOURCE;

        public bool IsAsync => true;

        public string GetPath(string schemeString)
        {
            // Prefix matching ignores case. The path is everything after the first seven
            // characters, and a string of seven characters or fewer gives an empty path.
            if (schemeString.StartsWith(Constants.FILE_SCHEME_ANDROID_ASSET, true, CultureInfo.InvariantCulture))
            {
                if (schemeString.Length > 7)
                {
                    return schemeString.Substring(7);
                }
                return string.Empty;
            }
            
            // Same rule with nine characters: for example, a ten-character string returns only its
            // last character.
            if (schemeString.StartsWith(Constants.FILE_SCHEME_ANDROID_RESOURCE, true, CultureInfo.InvariantCulture))
            {
                if (schemeString.Length > 9)
                {
                    return schemeString.Substring(9);
                }
                return string.Empty;
            }
            
            // Null means neither prefix matched.
            return null;
        }

        public string Load(ISvgSource source)
            => throw new NotSupportedException();

        public async Task<string> LoadAsync(ISvgSource source, CancellationToken cancel)
        {
            var context = Android.App.Application.Context;

            // NumberStyles.None accepts only plain digits, so "123" becomes id 123, while a name,
            // a sign or surrounding spaces fall through to the lookup by name.
            if (!int.TryParse(source.Path, NumberStyles.None, CultureInfo.InvariantCulture, out var resourceId))
            {
                // A null Resources collapses to 0, as does a name that is not found, and the check
                // below treats 0 as missing.
                resourceId = context.Resources?.GetIdentifier(source.Path, Constants.DEF_TYPE_RAW, context.PackageName) ?? 0;
            }
            
            if (resourceId == 0)
            {
                Android.Util.Log.Error(Constants.LOG_TAG, "Could not find resource: " + resourceId);
                return null;
            }

            var stream = context.Resources.OpenRawResource(resourceId);

            try
            {
                // The whole resource is read as text, and the StreamReader picks its encoding from
                // a byte order mark when one is present.
                return stream == null
                    ? null
                    : await new StreamReader(stream).ReadToEndAsync();
            }
            finally
            {
                // Runs even when reading throws, so the resource stream is released on every path
                // out of the try.
                if (stream != null)
                {
                    await stream.DisposeAsync();
                }
            }
        }
    }
}
