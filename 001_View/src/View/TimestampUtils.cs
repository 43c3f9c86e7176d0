using System;

namespace View
{
    /// <summary>
    /// Server times are Unix timestamps in seconds; durations are seconds.
    /// </summary>
    public static class TimestampUtils
    {
        /// <summary>
        /// The largest unit shown: DAY "1d 02:03:04", HOUR "26:03:04", MINUTE "1563:04".
        /// </summary>
        public enum ShowTimeType
        {
            DAY,
            HOUR,
            MINUTE,
        }

        public static string GetFormatTime(long seconds, ShowTimeType type)
        {
            TimeSpan t = TimeSpan.FromSeconds(Math.Max(seconds, 0));
            switch (type)
            {
                case ShowTimeType.DAY:
                    return string.Format("{0}d {1:D2}:{2:D2}:{3:D2}", t.Days, t.Hours, t.Minutes, t.Seconds);
                case ShowTimeType.HOUR:
                    return string.Format("{0:D2}:{1:D2}:{2:D2}", (long)t.TotalHours, t.Minutes, t.Seconds);
                default:
                    return string.Format("{0:D2}:{1:D2}", (long)t.TotalMinutes, t.Seconds);
            }
        }

        /// <summary>
        /// The local time of a Unix timestamp in seconds.
        /// </summary>
        public static DateTime NormalizeTimpstamp(long timestamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(timestamp).ToLocalTime();
        }
    }
}
