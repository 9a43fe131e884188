using System;

namespace SolsaTor.Core.Common
{
    /// <summary>
    /// Converts between Unix-epoch timestamps and DateTime; a null input maps to default(DateTime)
    /// rather than throwing.
    /// </summary>
    public static class TimeConverter
    {
        /// <summary>
        /// Convert seconds (UCT timestamp) to DateTime (Local)
        /// </summary>
        /// <param name="seconds"></param>
        /// <returns></returns>
        public static DateTime ConvertSecondsToDateTime(long? seconds)
        {
            if (!seconds.HasValue || seconds == null)
                return default(DateTime);

            // Epoch has Kind Unspecified, which ToLocalTime treats as UTC, so 3600 becomes 01:00
            // UTC shown in local time.
            var startTime = new DateTime(1970, 1, 1);
            startTime = startTime.AddSeconds(seconds.Value);
            return startTime.ToLocalTime();
        }

        /// <summary>
        /// Convert milliseconds (UCT timestamp) to DateTime (Local)
        /// </summary>
        /// <param name="milliseconds"></param>
        /// <returns></returns>
        public static DateTime ConvertMillisecondsToDateTime(long? milliseconds)
        {
            if (!milliseconds.HasValue || milliseconds == null)
                return default(DateTime);

            var startTime = new DateTime(1970, 1, 1);
            startTime = startTime.AddMilliseconds(milliseconds.Value);
            return startTime.ToLocalTime();
        }

        /// <summary>
        /// Convert DateTime to milliseconds
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static long ConvertDateTimeToMilliseconds(DateTime dateTime)
        {
            // 621355968000000000 is the tick count of 1970-01-01 UTC; dividing by 10000 turns 100
            // ns ticks into milliseconds.
            return (dateTime.ToUniversalTime().Ticks - 621355968000000000) / 10000;
        }

        /// <summary>
        /// Convert DateTime to seconds
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static long ConvertDateTimeToSeconds(DateTime dateTime)
        {
            // Integer division truncates toward zero, so 1999 ms gives 1 s and pre-1970 times
            // round up.
            return ConvertDateTimeToMilliseconds(dateTime) / 1000;
        }
    }
}
