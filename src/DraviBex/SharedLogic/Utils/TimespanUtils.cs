/*
 * Formats time spans as short countdown text. One method gives clock-style minutes and seconds,
 * with hours when present; the other gives the one or two largest units with day, hour and minute
 * markers.
 */
using System;
using DraviBex.SharedLogic.Entity;

namespace DraviBex.SharedLogic.Utils
{
    public static class TimeSpanUtils
    {
        public static string ToPrettyStringWithSeconds(this TimeSpan timeToRefill)
        {
            // Only the Hours component is read, so whole days are left out: 1 d 2 h 3 min 4 s
            // prints as 2:03:04, and 5 min 7 s as 05:07.
            if (timeToRefill.Hours > 0)
            {
                return string.Format("{0}:{1:D2}:{2:D2}", timeToRefill.Hours, timeToRefill.Minutes, timeToRefill.Seconds);
            }
            return string.Format("{0:D2}:{1:D2}", timeToRefill.Minutes, timeToRefill.Seconds);
        }

        public static string ToDaysPrettyString(this TimeSpan timeToRefill, TimerContainer timerContainer = null)
        {
            bool isTimerContainer = timerContainer != null;
            // Markers come from timerContainer when given, otherwise D, H and M.
            string dayMarker = isTimerContainer ? timerContainer.Day : "D";
            string hourMarker = isTimerContainer ? timerContainer.Hour : "H";
            string minuteMarker = isTimerContainer ? timerContainer.Minute : "M";

            // Examples: 2 d 0 h gives 2D, 2 d 5 h gives 2D:5H, and 3 h 20 min gives 3H:20M; lower
            // units are dropped.
            if (timeToRefill.Days > 0)
            {
                if (timeToRefill.Hours == 0)
                {
                    return string.Format("{0}{1}", (timeToRefill.Days), dayMarker);
                }
                return string.Format("{0}{1}:{2}{3}", timeToRefill.Days, dayMarker, timeToRefill.Hours, hourMarker);
            }
            if (timeToRefill.Hours > 0)
            {
                if (timeToRefill.Minutes == 0)
                {
                    return string.Format("{0}{1}", (timeToRefill.Hours), hourMarker);
                }
                return string.Format("{0}{1}:{2}{3}", timeToRefill.Hours, hourMarker, timeToRefill.Minutes, minuteMarker);
            }
            if (timeToRefill.Minutes > 0)
            {
                return string.Format("{0}{1}", (timeToRefill.Minutes), minuteMarker);
            }

            // Anything under a minute, including zero, shows as 1M.
            return string.Format("{0}{1}", (1), minuteMarker);
        }
    }
}
