using System;
using System.Threading;

namespace SelreLix.MindBody.Core
{
    /// <summary>
    /// <see cref="IProcessController"/> with a timer for the display clock. The data clock moves
    /// only through CheckAndJumpNextPosition, which raises PositionChanged on the caller's thread.
    /// ProcessCompleted is raised once: when the display clock reaches Duration, or by Stop.
    /// A Duration of zero means the session has no set end.
    /// </summary>
    public class DefaultProcessController : IProcessController
    {
        private readonly object _locker = new object();
        private Timer _timer;
        private bool _isRunning;
        private bool _isPaused;
        private bool _isCompleted;
        // The display clock is _displayBase plus the wall time since _runningSince while running.
        private TimeSpan _displayBase;
        private DateTime _runningSince;
        private TimeSpan _displayPosition;
        private TimeSpan _duration;
        private TimeSpan _position;
        private TimeSpan _calcPosition;

        /// <param name="interval">Position step in milliseconds.</param>
        /// <param name="duration">Session length; zero for no set end.</param>
        /// <param name="calcInterval">Calculation step in milliseconds.</param>
        /// <param name="startTime">Start of the session; the default means the moment Start is called.</param>
        public DefaultProcessController(int interval, TimeSpan duration, int calcInterval, DateTime startTime = default)
        {
            Interval = interval;
            _duration = duration;
            CalcInterval = calcInterval;
            StartTime = startTime;
        }

        public int Interval { get; }

        public int CalcInterval { get; }

        public DateTime StartTime { get; private set; }

        public TimeSpan Duration
        {
            get { lock (_locker) return _duration; }
        }

        public DateTime EndTime => StartTime.Add(Duration);

        public TimeSpan Position
        {
            get { lock (_locker) return _position; }
        }

        public TimeSpan CalcPosition
        {
            get { lock (_locker) return _calcPosition; }
        }

        public TimeSpan DisplayPosition
        {
            get { lock (_locker) return _displayPosition; }
        }

        public DateTime CurrentTime => StartTime.Add(Position);

        public event EventHandler ProcessStarted;

        public event EventHandler<ProcessPositionChangedEventArgs> PositionChanged;

        public event EventHandler<ProcessCompletedEventArgs> ProcessCompleted;

        public void Start()
        {
            lock (_locker)
            {
                if (_isRunning) return;
                var now = DateTime.Now;
                if (StartTime == default) StartTime = now;
                _position = _calcPosition = _displayPosition = _displayBase = TimeSpan.Zero;
                _runningSince = now;
                _isPaused = false;
                _isCompleted = false;
                _isRunning = true;
                _timer = new Timer(OnTick, null, Interval, Interval);
            }
            ProcessStarted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stops the display clock; raises ProcessCompleted unless the session had already
        /// completed.
        /// </summary>
        public void Stop()
        {
            bool raise;
            lock (_locker)
            {
                if (!_isRunning) return;
                _isRunning = false;
                _timer?.Dispose();
                _timer = null;
                raise = !_isCompleted;
                _isCompleted = true;
            }
            if (raise) ProcessCompleted?.Invoke(this, new ProcessCompletedEventArgs());
        }

        /// <summary>
        /// Holds the display clock where it is.
        /// </summary>
        public void Pause()
        {
            lock (_locker)
            {
                if (!_isRunning || _isPaused) return;
                _displayPosition = _displayBase = CurrentDisplayPosition(DateTime.Now);
                _isPaused = true;
            }
        }

        /// <summary>
        /// Lets the display clock go on from where it was held; the paused time is not counted.
        /// </summary>
        public void Resume()
        {
            lock (_locker)
            {
                if (!_isRunning || !_isPaused) return;
                _runningSince = DateTime.Now;
                _isPaused = false;
            }
        }

        /// <summary>
        /// Lets the display clock go on at <paramref name="time"/>, so the time spent paused (in
        /// the background) is counted.
        /// </summary>
        public void Resume(DateTime time)
        {
            lock (_locker)
            {
                if (!_isRunning) return;
                _displayPosition = _displayBase = time - StartTime;
                _runningSince = time;
                _isPaused = false;
            }
        }

        /// <summary>
        /// Moves the data clock one step when <paramref name="time"/> is at or past the end of the
        /// current step, raising PositionChanged, and returns true. Returns false when the time
        /// still falls in the current step or the session is at its end. Call again with the same
        /// time until it returns false to catch up over several steps.
        /// </summary>
        public bool CheckAndJumpNextPosition(DateTime time)
        {
            ProcessPositionChangedEventArgs args;
            lock (_locker)
            {
                var hasEnd = _duration > TimeSpan.Zero;
                if (hasEnd && _position >= _duration) return false;

                var next = _position.Add(TimeSpan.FromMilliseconds(Interval));
                // The last step is cut short when Duration is not a whole number of steps.
                if (hasEnd && next > _duration) next = _duration;
                if (time < StartTime.Add(next)) return false;

                _position = next;
                var isCalc = _position - _calcPosition >= TimeSpan.FromMilliseconds(CalcInterval);
                if (isCalc) _calcPosition = _position;
                args = new ProcessPositionChangedEventArgs(_position, _calcPosition, isCalc);
            }

            PositionChanged?.Invoke(this, args);
            return true;
        }

        /// <summary>
        /// Sets the display clock to the data clock.
        /// </summary>
        public void ResetDisplayPosition()
        {
            lock (_locker)
            {
                _displayPosition = _displayBase = _position;
                _runningSince = DateTime.Now;
            }
        }

        /// <summary>
        /// Ends the session at <paramref name="endTime"/> instead of StartTime plus the original
        /// Duration.
        /// </summary>
        public void ResetEnd(DateTime endTime)
        {
            lock (_locker)
            {
                _duration = endTime - StartTime;
            }
        }

        private TimeSpan CurrentDisplayPosition(DateTime now)
        {
            return _isPaused ? _displayBase : _displayBase + (now - _runningSince);
        }

        private void OnTick(object state)
        {
            lock (_locker)
            {
                if (!_isRunning || _isPaused || _isCompleted) return;
                _displayPosition = CurrentDisplayPosition(DateTime.Now);
                if (_duration <= TimeSpan.Zero || _displayPosition < _duration) return;

                _displayPosition = _duration;
                _isCompleted = true;
                _timer?.Dispose();
                _timer = null;
            }
            ProcessCompleted?.Invoke(this, new ProcessCompletedEventArgs());
        }
    }
}
