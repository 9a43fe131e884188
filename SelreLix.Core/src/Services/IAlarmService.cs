using System;

namespace SelreLix.Core.Services
{
    /// <summary>
    /// One pending alarm that wakes the device and posts a notification when it goes off.
    /// </summary>
    public interface IAlarmService
    {
        event EventHandler AlarmReceived;

        /// <summary>
        /// Notification icon.
        /// </summary>
        int Icon { get; set; }

        /// <summary>
        /// Sets the alarm <paramref name="milliseconds"/> from now, replacing any pending one.
        /// </summary>
        void SetAlarmTimer(long milliseconds, string title, string content);

        void CancelAlarmTimer();
    }
}
