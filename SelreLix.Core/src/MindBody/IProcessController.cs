using System;

namespace SelreLix.MindBody.Core
{
    /// <summary>
    /// Clock of a monitoring or playback session. Position is the data clock, moved one Interval at
    /// a time by the data; every CalcInterval of it is a calculation step (CalcPosition).
    /// DisplayPosition follows the wall clock while the session runs and ends the session when it
    /// reaches Duration.
    /// </summary>
    public interface IProcessController
    {
        /// <summary>
        /// Length of one position step, in milliseconds.
        /// </summary>
        int Interval { get; }

        /// <summary>
        /// Length of one calculation step, in milliseconds.
        /// </summary>
        int CalcInterval { get; }

        DateTime StartTime { get; }

        TimeSpan Duration { get; }

        /// <summary>
        /// StartTime plus Duration.
        /// </summary>
        DateTime EndTime { get; }

        TimeSpan Position { get; }

        /// <summary>
        /// Position of the last calculation step.
        /// </summary>
        TimeSpan CalcPosition { get; }

        TimeSpan DisplayPosition { get; }

        /// <summary>
        /// StartTime plus Position.
        /// </summary>
        DateTime CurrentTime { get; }

        event EventHandler ProcessStarted;

        event EventHandler<ProcessPositionChangedEventArgs> PositionChanged;

        event EventHandler<ProcessCompletedEventArgs> ProcessCompleted;

        void Start();

        void Stop();

        void Pause();

        void Resume();
    }

    public class ProcessPositionChangedEventArgs : EventArgs
    {
        public TimeSpan Position { get; }

        public TimeSpan CalcPosition { get; }

        /// <summary>
        /// True when this step completed a calculation step, that is CalcPosition moved to Position.
        /// </summary>
        public bool IsCalcPositionChanged { get; }

        public ProcessPositionChangedEventArgs(TimeSpan position, TimeSpan calcPosition, bool isCalcPositionChanged)
        {
            Position = position;
            CalcPosition = calcPosition;
            IsCalcPositionChanged = isCalcPositionChanged;
        }
    }

    public class ProcessCompletedEventArgs : EventArgs
    {
    }
}
