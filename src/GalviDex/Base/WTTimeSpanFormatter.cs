using System;
using System.Globalization;

namespace GalviDex.Base
{
    /// <summary>
    /// Durations shown and typed as a number in one unit; the format names the unit ("s" =
    /// seconds, the only one used).
    /// </summary>
    public static class WTTimeSpanFormatter
    {
        public static string ToDisplayString(this TimeSpan timeSpan, string format)
        {
            return ToUnits(timeSpan, format).ToString("0.###", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// False, with a zero result, when the text is not a number.
        /// </summary>
        public static bool TryParse(string text, string format, out TimeSpan result)
        {
            result = TimeSpan.Zero;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double units))
                return false;
            result = FromUnits(units, format);
            return true;
        }

        private static double ToUnits(TimeSpan timeSpan, string format)
        {
            CheckFormat(format);
            return timeSpan.TotalSeconds;
        }

        private static TimeSpan FromUnits(double units, string format)
        {
            CheckFormat(format);
            return TimeSpan.FromSeconds(units);
        }

        private static void CheckFormat(string format)
        {
            if (format != "s")
                throw new FormatException($"Unknown time span format '{format}'");
        }
    }
}
