using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace SelreLix.Core
{
    /// <summary>
    /// Lets one piece of code await an action that another piece of code (a callback, a broadcast,
    /// a dialog result) completes later. Reset before starting the action, await Wait, then read
    /// IsSucceed.
    /// </summary>
    public class WaitActionCompletedToken
    {
        private readonly object _locker = new object();
        private TaskCompletionSource<bool> _completion = NewCompletion();
        private volatile bool _isSucceed;

        /// <summary>
        /// Result reported by whoever completed the action; false after Reset.
        /// </summary>
        public bool IsSucceed
        {
            get => _isSucceed;
            set => _isSucceed = value;
        }

        /// <summary>
        /// Setting true releases every waiter; setting false makes the token wait again.
        /// </summary>
        public bool IsCompleted
        {
            get
            {
                lock (_locker) return _completion.Task.IsCompleted;
            }
            set
            {
                lock (_locker)
                {
                    if (value) _completion.TrySetResult(true);
                    else if (_completion.Task.IsCompleted) _completion = NewCompletion();
                }
            }
        }

        /// <summary>
        /// Clears the result and the completion. A waiter that is still waiting keeps waiting for
        /// the next completion.
        /// </summary>
        public void Reset()
        {
            IsSucceed = false;
            IsCompleted = false;
        }

        public void Complete(bool succeed)
        {
            IsSucceed = succeed;
            IsCompleted = true;
        }

        /// <summary>
        /// Completes when the token is completed, however long that takes.
        /// </summary>
        public Task Wait()
        {
            lock (_locker) return _completion.Task;
        }

        /// <summary>
        /// Checks every <paramref name="interval"/> ms until the token is completed or
        /// <paramref name="timeout"/> ms have passed; returns whether it was completed.
        /// </summary>
        public async Task<bool> Wait(double timeout, int interval)
        {
            var watch = Stopwatch.StartNew();
            while (!IsCompleted && watch.Elapsed.TotalMilliseconds < timeout)
            {
                await Task.Delay(interval);
            }
            return IsCompleted;
        }

        private static TaskCompletionSource<bool> NewCompletion()
        {
            // Waiters resume on the thread pool, not inside the code that completes the token.
            return new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        }
    }
}
