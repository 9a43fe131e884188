/*
 * Element that records into a fresh Picture. Parse creates it before the base parsing runs and
 * Finish ends the recording, so Parse must come first.
 */
using System.Threading;
using System.Xml;
using Android.Graphics;

namespace App.Svg
{
    class SvgDocumentHandler : SvgElementBase
    {
        public override void Parse(XmlReader xmlReader, CancellationToken cancel)
        {
            ar = new Picture();
            base.Parse(xmlReader, cancel);
        }

        public override void Finish()
        {
            this.ar.EndRecording();
        }
    }
}
