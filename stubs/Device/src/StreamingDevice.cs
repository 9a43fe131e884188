// Stands in for a monitoring device's measuring side: it plays back the samples of a data file,
// one physiology frame per sample, every Interval while streaming. A sample goes out only while
// the app is linked and listening, so none is lost to a gap in the link.
//
// Data file: plain text, one sample per line, values separated by commas. Blank lines and lines
// starting with '#' are skipped; the first other line names the columns (any order, any letter
// case, names as the subclass lists them); a column left out reads 0.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace DeviceStandIn
{
    public abstract class StreamingDevice : BleDevice
    {
        private readonly object _streamLock = new object();
        private readonly List<Dictionary<string, double>> _samples = new List<Dictionary<string, double>>();
        private readonly HashSet<string> _columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private Timer _timer;
        private int _next;

        protected StreamingDevice(string dataFile, string address, string name, IEnumerable<string> columns) : base(address, name)
        {
            var known = new HashSet<string>(columns, StringComparer.OrdinalIgnoreCase);
            string[] header = null;
            int lineNumber = 0;
            foreach (var raw in File.ReadLines(dataFile))
            {
                lineNumber++;
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                var cells = line.Split(',').Select(c => c.Trim()).ToArray();
                if (header == null)
                {
                    var unknown = cells.FirstOrDefault(c => !known.Contains(c));
                    if (unknown != null) throw new FormatException($"{dataFile}:{lineNumber}: unknown column '{unknown}'");
                    header = cells;
                    _columns.UnionWith(header);
                    continue;
                }
                if (cells.Length != header.Length) throw new FormatException($"{dataFile}:{lineNumber}: {cells.Length} values for {header.Length} columns");
                var sample = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < cells.Length; i++)
                {
                    if (!double.TryParse(cells[i], NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                        throw new FormatException($"{dataFile}:{lineNumber}: '{cells[i]}' is not a number");
                    sample[header[i]] = value;
                }
                _samples.Add(sample);
            }
        }

        /// <summary>Time between two samples.</summary>
        public TimeSpan Interval { get; set; } = TimeSpan.FromSeconds(1);

        /// <summary>Start the file again after its last sample instead of ending the stream.</summary>
        public bool Loop { get; set; }

        public int SampleCount => _samples.Count;

        public int SamplesSent { get; private set; }

        public bool IsStreaming
        {
            get { lock (_streamLock) return _timer != null; }
        }

        /// <summary>Raised once the last sample has gone out (never while Loop is on).</summary>
        public event EventHandler StreamEnded;

        public void StartStreaming()
        {
            lock (_streamLock)
            {
                if (_timer != null) return;
                _timer = new Timer(_ => Tick(), null, TimeSpan.Zero, Interval);
            }
        }

        public void StopStreaming()
        {
            lock (_streamLock)
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        protected bool HasColumn(string name) => _columns.Contains(name);

        /// <summary>The physiology frame that carries one sample; index counts the samples sent.</summary>
        protected abstract byte[] Frame(Func<string, double> sample, int index);

        private void Tick()
        {
            bool ended = false;
            lock (_streamLock)
            {
                if (_timer == null || !IsConnected) return;
                if (_next >= _samples.Count)
                {
                    if (!Loop || _samples.Count == 0) return;
                    _next = 0;
                }
                var sample = _samples[_next];
                if (!Send(Frame(name => sample.TryGetValue(name, out var v) ? v : 0, SamplesSent))) return;
                _next++;
                SamplesSent++;
                if (_next == _samples.Count && !Loop)
                {
                    _timer.Dispose();
                    _timer = null;
                    ended = true;
                }
            }
            if (ended) StreamEnded?.Invoke(this, EventArgs.Empty);
        }

        protected static void PutInt16(byte[] frame, int index, double value)
        {
            var v = (int)Math.Round(value);
            frame[index] = (byte)(v >> 8);
            frame[index + 1] = (byte)v;
        }
    }
}
