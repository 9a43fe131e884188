using System;
using System.Collections.Generic;
using System.Linq;

namespace SelreLix.MindBody.Core.ViewModel
{
    /// <summary>
    /// Collects the values that arrive during one interval (a second, a calculation step) and, on
    /// Flip, turns them into a block of exactly Size values: missing values are filled in, and a
    /// whole interval without a connection becomes Size disconnected values.
    /// </summary>
    public class MonitorDataBuffer<T>
    {
        private readonly T _disconnectedValue;
        private readonly T _defaultValue;
        private List<T> _collecting = new List<T>();
        private List<T> _current = new List<T>();

        public MonitorDataBuffer(int size, T disconnectedValue) : this(size, disconnectedValue, default)
        {
        }

        /// <param name="size">Values per block.</param>
        /// <param name="disconnectedValue">Value of every slot in a block flipped as disconnected.</param>
        /// <param name="defaultValue">Fill value used by Flip(bool).</param>
        public MonitorDataBuffer(int size, T disconnectedValue, T defaultValue)
        {
            Size = size;
            _disconnectedValue = disconnectedValue;
            _defaultValue = defaultValue;
        }

        public int Size { get; }

        public void Add(T value)
        {
            _collecting.Add(value);
        }

        public void AddRange(IEnumerable<T> values)
        {
            _collecting.AddRange(values);
        }

        public List<T> Flip(bool isConnected)
        {
            return Flip(isConnected, _defaultValue);
        }

        /// <summary>
        /// Ends the interval and returns its block, which also becomes the current buffer. When
        /// connected, the block holds the collected values (the latest Size of them if there were
        /// more) followed by <paramref name="fillValue"/> up to Size; otherwise it holds Size
        /// disconnected values. Collecting then starts again empty.
        /// </summary>
        public List<T> Flip(bool isConnected, T fillValue)
        {
            List<T> block;
            if (isConnected)
            {
                block = _collecting.Skip(Math.Max(0, _collecting.Count - Size)).ToList();
                while (block.Count < Size) block.Add(fillValue);
            }
            else
            {
                block = Enumerable.Repeat(_disconnectedValue, Size).ToList();
            }

            _collecting = new List<T>();
            _current = block;
            return block;
        }

        /// <summary>
        /// The block of the last Flip; empty before the first one.
        /// </summary>
        public List<T> GetCurrentBuffer()
        {
            return _current;
        }
    }
}
