/*
 * Queues timestamped items and hands them to one consumer at a time. PushAndPull enqueues an item
 * and, when nobody is consuming, marks the buffer busy and returns the oldest item. The caller
 * then keeps draining with Get until Get returns null, which clears the busy flag for the next
 * push. Disable stops intake for good and drops whatever is queued.
 */
using SolsaTor.Core.Common;
using SelreLix.Core.Codec;
using SelreLix.Core.Events;
using System;
using System.Collections.Generic;

namespace SolsaTor.Core.Controllers
{
    public class DataBuffer
    {
        /// <summary>
        /// Enqueue, Dequeue, the busy handoff and Clear are all guarded by _lockObj.
        /// </summary>
        protected object _dataLocker = new object();
        protected Queue<BufferData> _buffer = new Queue<BufferData>();
        private object _lockObj = new object();
        protected bool _isBusy;
        private bool _isEnabled = true;

        public BufferData PushAndPull(DateTime time, IDecodeData decodeData)
        {
            if (!_isEnabled)
            {
                return null;
            }

            lock (_lockObj)
            {
                _buffer.Enqueue(new BufferData(time, decodeData));
            }
            if (!_isBusy)
            {
                lock (_lockObj)
                {
                    // Example: pushing A while idle returns A and sets busy. Pushing B while A is
                    // being processed returns null. Get then returns B, and the next Get finds the
                    // queue empty, clears busy and returns null.
                    if (!_isBusy && _buffer.Count > 0 && _isEnabled)
                    {
                        _isBusy = true;
                        return _buffer.Dequeue();
                    }
                }
            }

            return null;
        }

        public BufferData Get()
        {
            lock (_lockObj)
            {
                if (_buffer.Count > 0)
                {
                    return _buffer.Dequeue();
                }

                _isBusy = false;
                return null;
            }
        }

        public void Disable()
        {
            // Intake is switched off before the queue is cleared, so later pushes return null
            // without queuing.
            _isEnabled = false;
            lock (_lockObj)
            {
                _buffer.Clear();
            }
        }
    }
}
