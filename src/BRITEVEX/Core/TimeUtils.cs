/*
 * Extension helpers for time-of-day ranges and Unix timestamps.
 */
namespace BRITEVEX.Core
{
    using System;

    public static class TimeUtils
    {
        /// <summary>
        /// The range excludes left and includes right. When right is earlier than left, the window
        /// wraps past midnight and the value is tested against both shifted windows, (left minus
        /// one day, right] and (left, right plus one day]. Example: with left 22:00 and right
        /// 02:00, 01:00 falls in the first window and 23:00 in the second, while 12:00 falls in
        /// neither.
        /// </summary>
        public static bool IsInRange(this TimeSpan _this, TimeSpan left, TimeSpan right)
        {
            if (right.TotalSeconds < left.TotalSeconds) // Diapason overflow one day
            {
                if ((_this.TotalSeconds > left.TotalSeconds - TimeSpan.FromDays(1).TotalSeconds && _this.TotalSeconds <= right.TotalSeconds) ||
                    (_this.TotalSeconds > left.TotalSeconds && _this.TotalSeconds <= right.TotalSeconds + TimeSpan.FromDays(1).TotalSeconds))
                {
                    return true;
                }
            }
            else
            {
                if (_this.TotalSeconds > left.TotalSeconds && _this.TotalSeconds <= right.TotalSeconds)
                {
                    return true;
                }
            }

            return false;
        }

        public static ulong ToUNIXFormat(this DateTime time)
        {
            // Counts whole seconds since the Unix epoch; the cast drops any fraction.
            return (ulong)(time - new DateTime(1970, 1, 1)).TotalSeconds;
        }
    }
}
