/*
 * Times a stretch of work. The clock starts when the object is constructed, and Dispose stops it.
 * Dispose then writes a trace line to the shared native logger with the instance number, the
 * identifier and the elapsed milliseconds. Each instance takes its number from a static counter
 * shared by all instances.
 */
using System;
using Android.Util;
using Microsoft.Extensions.Logging;
using StringResources;

namespace App.Svg
{
    internal sealed class TraceTimer : IDisposable
    {
        private static int s_nextUniqueId = 1;

        private readonly ILogger _nativeLogger = XamSvg.Shared.Config.NativeLogger;
        private readonly System.Diagnostics.Stopwatch _stopwatch = new System.Diagnostics.Stopwatch();
        private readonly int _uniqueId = s_nextUniqueId++;
        private readonly string _identifier;

        public TraceTimer(string identifier)
        {
            _identifier = identifier;
            _stopwatch.Start();
        }

        public void Dispose()
        {
            _stopwatch.Stop();
            _nativeLogger.LogTrace(string.Format(ResourceStrings.LocalizedString01(), _uniqueId, _identifier, _stopwatch.ElapsedMilliseconds));
        }
    }
}
