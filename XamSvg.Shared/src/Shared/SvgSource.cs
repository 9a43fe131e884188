/*
 * Represents an SVG reference as a scheme plus path, together with its loaded text and load state.
 * A scheme string is split by asking each registered scheme handler in turn to claim it. The
 * handler whose scheme name matches later loads the content, either synchronously in EnsureLoaded
 * or possibly asynchronously in LoadAsync. Sources built from raw data start loaded, and a null
 * result marks an error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Common;
using Strings;
using XamSvg.Abstractions;

namespace XamSvg.Shared
{
    public class SvgSource : ISvgSource
    {
        public const string SchemeString = "string";

        public const string SchemeEmbeddedResource = "res";

        public const string SchemeDeviceFile = "file";

        public const string SchemeUrl = "http";

        public string Scheme { get; }

        public string Path { get; }

        public string Data { get; private set; }

        public bool IsLoaded { get; private set; }

        public bool HasLoadError { get; private set; }

        /// <summary>
        /// This list is static and mutable, so it is shared by every instance. Order matters:
        /// splitting uses the first handler whose GetPath returns non-null, and loading uses the
        /// first handler with an equal scheme name.
        /// </summary>
        public static IList<ISchemeHandler> SchemeHandlers { get; } = new List<ISchemeHandler>
        {
            new DataSchemeHandler(),
            new FileSchemeHandler(),
            new HttpSchemeHandler()
        };

        /// <summary>
        /// Built with a null path and null data, so Empty reports IsEmpty, IsLoaded and
        /// HasLoadError all true.
        /// </summary>
        static SvgSource() => Empty = new SvgSource(StringTable.GetString170(), null, null);

        public static SvgSource FromString(string svgString)
        {
            // A null or blank string gets a null path and so reports IsEmpty. Null data also sets
            // HasLoadError, while a whitespace string does not.
            var isEmptyData = string.IsNullOrWhiteSpace(svgString);
            return new SvgSource(StringTable.GetString170(),
                isEmptyData ? null : StringTable.GetString11(),
                svgString);
        }

        public static SvgSource FromSchemeString(string schemeString)
        {
            return new SvgSource(schemeString);
        }

        public static SvgSource Empty { get; }

        public bool IsEmpty => Path == null;

        public SvgSource(string schemeString)
        {
            var (schemeName, path) = SplitSchemeAndPath(schemeString);

            Scheme = schemeName;
            Path = path;
        }

        public SvgSource()
        {
        }

        /// <summary>
        /// Rejects a copy that claims a successful load without any data, the same state LoadAsync
        /// refuses.
        /// </summary>
        public SvgSource(SvgSource other)
        {
            Scheme = other.Scheme;
            Path = other.Path;
            Data = other.Data;
            IsLoaded = other.IsLoaded;
            HasLoadError = other.HasLoadError;

            if (Data == null && IsLoaded && !HasLoadError)
            {
                throw new Exception(StringTable.GetString180());
            }
        }

        /// <summary>
        /// Counts as loaded at once. Only null data marks an error, so an empty string is a
        /// successful load.
        /// </summary>
        public SvgSource(string scheme, string path, string data)
        {
            Scheme = scheme;
            Path = path;
            Data = data;
            IsLoaded = true;
            HasLoadError = data == null;
        }

        private bool IsCurrent(ISchemeHandler schemeHandler)
        {
            return schemeHandler.Scheme == Scheme;
        }

        public static implicit operator SvgSource(string schemeString)
        {
            return new SvgSource(schemeString);
        }

        internal void EnsureLoaded(bool callMarkLoadedStatusAsExternalChange = true)
        {
            if (!IsLoaded)
            {
                // Set before loading, so a failed load is never retried by a later
                // call to EnsureLoaded.
                IsLoaded = true;

                var schemeContentLoader = SchemeHandlers.FirstOrDefault(IsCurrent);

                if (schemeContentLoader != null)
                {
                    // Asynchronous handlers cannot be awaited here; the source stays without data
                    // and is flagged as an error when the caller asks for that, otherwise it is
                    // left unloaded for LoadAsync.
                    if (schemeContentLoader.IsAsync)
                    {
                        if (callMarkLoadedStatusAsExternalChange)
                        {
                            HasLoadError = true;
                        }
                        else
                        {
                            IsLoaded = false;
                        }
                        return;
                    }

                    // A synchronous load that throws is written to the console and turned into
                    // HasLoadError. Because IsLoaded is already true, it is not retried.
                    try
                    {
                        Data = schemeContentLoader.Load(this);
                        if (Data == null)
                        {
                            HasLoadError = true;
                        }
                    }
                    catch (Exception e)
                    {
                        HasLoadError = true;
                        Console.WriteLine(e);
                    }
                }
                else
                {
                    // No registered handler has this scheme name, so the source is marked as a
                    // load error.
                    HasLoadError = true;
                }
            }
        }

        /// <summary>
        /// Unlike EnsureLoaded, IsLoaded is set only once an outcome is known, and a handler that
        /// is not asynchronous is simply called synchronously.
        /// </summary>
        internal async ValueTask LoadAsync(CancellationToken cancellationToken)
        {
            if (!IsLoaded)
            {
                var schemeContentLoader = SchemeHandlers.FirstOrDefault(IsCurrent);

                if (schemeContentLoader != null)
                {
                    try
                    {
                        Data = schemeContentLoader.IsAsync
                            ? await schemeContentLoader.LoadAsync(this, cancellationToken).ConfigureAwait(false)
                            : schemeContentLoader.Load(this);

                        if (Data != null)
                        {
                            IsLoaded = true;
                        }
                        else
                        {
                            // A null result under cancellation leaves the source unloaded so a
                            // later call can retry; without cancellation it becomes a permanent
                            // error.
                            if (!cancellationToken.IsCancellationRequested)
                            {
                                IsLoaded = HasLoadError = true;
                            }
                            else
                            {
                                IsLoaded = false;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception, including an OperationCanceledException thrown by the
                        // handler, lands here and marks a permanent error, unlike the
                        // null-under-cancellation case above.
                        IsLoaded = HasLoadError = true;

                        Console.WriteLine(StringTable.GetString181() + e.Message + StringTable.GetString182() + e.StackTrace);
                    }
                }
                else
                {
                    IsLoaded = HasLoadError = true;
                }
            }
            else if (Data == null && !HasLoadError)
            {
                throw new Exception(StringTable.GetString180());
            }
        }

        /// <summary>
        /// Besides returning the split, this sets IsLoaded and HasLoadError when the input cannot
        /// name a source, since the constructor calls it before any load.
        /// </summary>
        internal (string Scheme, string Path) SplitSchemeAndPath(string schemeString)
        {
            if (string.IsNullOrWhiteSpace(schemeString))
            {
                IsLoaded = HasLoadError = true;
                return (null, null);
            }

            foreach (var schemeHandler in SchemeHandlers)
            {
                var newPath = schemeHandler.GetPath(schemeString);

                if (newPath != null)
                {
                    // A handler that claims the string but yields an empty path keeps its scheme,
                    // and the source gets a null path and a load error, so it reports IsEmpty.
                    if (newPath.Length == 0)
                    {
                        IsLoaded = HasLoadError = true;
                        return (schemeHandler.Scheme, null);
                    }
                    return (schemeHandler.Scheme, newPath);
                }
            }
            // When no handler claims the string, the whole input becomes the path under a fallback
            // scheme.
            return (StringTable.GetString168(), schemeString);
        }

        public override string ToString()
        {
            // Otherwise this falls back to Data, which may itself be null.
            if (!string.IsNullOrWhiteSpace(Path))
            {
                return Path;
            }

            return Data;
        }
    }
}
