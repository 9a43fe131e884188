/*
 * Contract for parsing from an XmlReader with cancellation, with a settable flag recording whether
 * the parse succeeded.
 */
using System.Xml;
using System.Threading;

// ReSharper disable ArrangeThisQualifier

namespace XamSvg.Shared.Cross
{
    public interface ISvgHandler
    {
        void Parse(XmlReader xmlReader, CancellationToken cancel);

        bool ParseSucceeded { get; set; }
    }
}
