/*
 * Defines two exception types: one that carries only a message, and a parse exception built from a
 * message, an inner exception, or both.
 */
using System;

namespace XamSvg.Shared.Cross
{

    public sealed class EmbeddedResourceException : Exception
    {
        public EmbeddedResourceException(string message) : base(message)
        {
        }
    }

    public class SVGParseException : Exception
{
    public SVGParseException(string msg):base(msg)
    { }

    public SVGParseException(string msg, Exception inner):base(msg,inner)
    { }

    public SVGParseException(Exception inner):base(Strings.StringTable.GetString162(),inner)
    { }
}

}
