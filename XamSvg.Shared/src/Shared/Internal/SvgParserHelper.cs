/*
 * Locates SVG embedded resources across the configured resource assemblies and runs XML parsing
 * for an ISvgHandler with one shared set of reader settings. GetStreamFromEmbeddedResources tries
 * each assembly in configuration order and returns the first stream found. TryParse wraps an
 * XmlReader around the text and lets the handler consume it, turning cancellation or any exception
 * into a logged false result.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Xml;
using Microsoft.Extensions.Logging;
using XamSvg.Shared.Cross;
using XamSvg.Shared.Utils;

namespace XamSvg.Shared.Internal
{
    /// <summary>
    ///     Do not use - internal use only.
    /// </summary>
    public static class SvgParserHelper
    {
        /// <summary>
        /// Shared by every parse through GlobalXmlReaderSettings: DTDs are ignored, no resolver is
        /// set, comments, whitespace and processing instructions are skipped, and Async lets
        /// created readers be read asynchronously.
        /// </summary>
        static readonly XmlReaderSettings s_xmlReaderSettings = new XmlReaderSettings
        {
            DtdProcessing = DtdProcessing.Ignore,
            IgnoreComments = true,
            IgnoreWhitespace = true,
            IgnoreProcessingInstructions = true,
            CheckCharacters = false,
            ValidationType = ValidationType.None,
            XmlResolver = null,
            Async = true
        };

        /// <summary>
        ///     Do not use - internal use only.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public static XmlReaderSettings GlobalXmlReaderSettings => s_xmlReaderSettings;

        /// <summary>
        ///     Do not use - internal use only.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static Stream GetStreamFromEmbeddedResources(string embeddedResource)
        {
            if (string.IsNullOrWhiteSpace(embeddedResource))
                return null;

            if (Config.GetResourceAssemblies() == null || Config.GetResourceAssemblies().Count == 0)
                throw new EmbeddedResourceException("Please set at least one assembly for the embedded resources to load " + embeddedResource);
            
            // A name ending in .svg is searched as given; otherwise the assembly's short name is
            // prefixed and .svg appended, so icons.add in assembly App becomes App.icons.add.svg.
            var isSingleableResource = embeddedResource.EndsWith(".svg");

            foreach (var assembly in Config.GetResourceAssemblies())
            {
                if (assembly != null)
                {
                    var correctEmbeddedResourceName = isSingleableResource ? embeddedResource : $"{assembly.GetName().Name}.{embeddedResource}" + ".svg";
                    
                    // ResourceLoader matches by case-insensitive suffix; null assemblies are
                    // skipped and the first assembly yielding a stream wins.
                    var temporaryStream = ResourceLoader.GetEmbeddedResourceStream(assembly, correctEmbeddedResourceName);
                    if (temporaryStream != null)
                        return temporaryStream;
                }
            }

            // Unlike an empty assembly list, which throws, finding no match is only logged and
            // reported as null.
            Config.NativeLogger.LogError("Could not find the embedded resource " + embeddedResource + " in the resource assemblies.");

            return null;
        }

        internal static bool TryParse(TextReader reader, ISvgHandler handler, CancellationToken cancellationToken, XmlReaderSettings xmlReaderSettings)
        {
            try
            {
                using (var xmlReader = XmlReader.Create(reader, xmlReaderSettings))
                {
                    handler.Parse(xmlReader, cancellationToken);

                    // Checked after Parse returns, so a handler that stops early on cancellation
                    // is not flagged as successful.
                    cancellationToken.ThrowIfCancellationRequested();
                    
                    handler.ParseSucceeded = true;
                    return true;
                }
            }
            catch (OperationCanceledException)
            {
                Config.NativeLogger.LogTrace($"{nameof(SvgParserHelper)}.Parse was cancelled.");
            }
            catch (Exception e)
            {
                Config.NativeLogger.LogError($"Unable to parse text to Xml. Exception: {e}");
            }
            return false;
        }
    }
}
