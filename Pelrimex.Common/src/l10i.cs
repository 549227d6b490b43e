/*
 * Formats sizes, dates and time spans as display text, taking FormatTime's unit words from i18n.
 */
using System;

namespace Pelrimex.Common
{
    public class l10i
    {
        static string[] units = new string[] { "B", "KiB", "MiB", "GiB" };
        static int unitBase = 1024;

        public static string FormatSize(float size)
        {
            int unit = 0;
            // Divides by 1024 until the value is below 1024 or the unit is GiB. For example, 1536
            // gives "1.5 KiB", 500 gives "500 B" and 5 TiB stays "5120.0 GiB". The decimal
            // separator follows the current culture.
            while (size >= unitBase && unit < units.Length - 1) {
                size /= unitBase;
                ++unit;
            }
            return size.ToString(unit > 0 ? "0.0" : "0") + " " + units[unit];
        }

        public static string FormatDate(DateTime Date)
        {
            return Date.ToShortDateString() + " " + Date.ToLongTimeString();
        }

        /// <summary>
        /// Shows only the largest unit, truncated: 90 s gives "1 min."; 24 hours or more give days.
        /// </summary>
        public static string FormatTime(TimeSpan span)
        {
            if (span.TotalSeconds < 60)
            {
                // Shows seconds only within the first minute; a negative span also lands here.
                int s = span.Seconds;
                return s.ToString() + i18n.GetString(" sec.");
            }
            else if (span.TotalMinutes < 60)
            {
                int m = span.Minutes;
                return m.ToString() + i18n.GetString(" min.");
            }
            else if (span.TotalHours < 24)
            {
                int h = span.Hours;
                return h.ToString() + i18n.GetString(" hour(s).");
            }
            else if (span.TotalHours >= 24)
            {
                return span.Days.ToString() + i18n.GetString(" day(s).");
            }
            else
            {
                return i18n.GetString("Time ...");
            }
        }

        public static string FormatLength(TimeSpan span)
        {
            // Gives days:hours:minutes:seconds with at least two digits each, e.g. 1 day 2 h 3 min
            // 4 s gives "01:02:03:04"; 100 days take three digits.
            return span.Days.ToString("00") + ":" + span.Hours.ToString("00") + ":" + span.Minutes.ToString("00") + ":" + span.Seconds.ToString("00");
        }

    }
}
