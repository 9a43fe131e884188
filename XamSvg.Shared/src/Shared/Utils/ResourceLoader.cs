using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.Logging;

namespace XamSvg.Shared.Utils
{
    /// <summary>
    ///     Resource loader to get the device embedded resources streams (files) and move them to the byte [].
    /// </summary>
    public static class ResourceLoader
    {
        /// <summary>
        ///     Get the device embedded resourced stream (file).
        /// </summary>
        /// <returns>The embedded resource stream.</returns>
        /// <param name="assembly">Entry assembly of the app.</param>
        /// <param name="resourceFileName">Resource file name.</param>
        public static Stream GetEmbeddedResourceStream(Assembly assembly, string resourceFileName)
        {
            if (assembly == null || string.IsNullOrWhiteSpace(resourceFileName))
            {
                Config.NativeLogger.LogCritical($"Dude, please supply assembly or resourceFileName :D");
                return null;
            }

            // Caches the manifest resource names by assembly full name, so each assembly's names
            // are read only once.
            if (!AssemblyNamesCache.TryGetValue(assembly.FullName, out var names))
            {
                names = assembly.GetManifestResourceNames();
                AssemblyNamesCache[assembly.FullName] = names;
            }
          
            // Matching is a case-insensitive suffix, so "home.svg" also matches
            // "App.icons.home.svg". The closest length comes first, so an exact name wins over
            // longer ones.
            var resourcesFound = names
                .Where(x => x.EndsWith(resourceFileName, StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(x => Math.Abs(resourceFileName.Length - x.Length))
                .ToList();

            if (resourcesFound.Count == 0)
                return null;
            
            // When several resources match, the shortest is still returned; the full list is only
            // logged.
            if (resourcesFound.Count > 1)
                Config.NativeLogger.LogError("WARNING: Multiple resources with the same matching name found. The device stream was returned for the resource with path (" + resourceFileName + ") => " + Environment.NewLine + string.Join(Environment.NewLine, resourcesFound));
           
            return assembly.GetManifestResourceStream(resourcesFound.First());
        }

        /// <summary>
        ///     Get file bytes..
        /// </summary>
        /// <returns>The embedded resource byte array.</returns>
        /// <param name="assembly">Entry assembly of the app.</param>
        /// <param name="resourceFileName">Resource file name.</param>
        public static byte[] GetEmbeddedResourceBytes(Assembly assembly, string resourceFileName)
        {
            var stream = GetEmbeddedResourceStream(assembly, resourceFileName);

            if (stream == null)
                return null;

            // The resource stream itself is never disposed here; only the copy buffer is.
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
        
        public static string GetEmbeddedResourceString(Assembly assembly, string resourceFileName)
        {
            var stream = GetEmbeddedResourceStream(assembly, resourceFileName);

            if (stream == null)
                return null;

            using (var streamReader = new StreamReader(stream))
            {
                return streamReader.ReadToEnd();
            }
        }
        
        private static readonly ConcurrentDictionary<string, string[]> AssemblyNamesCache = new ConcurrentDictionary<string, string[]>();
    }
}
