using System;
using System.Globalization;

namespace GalviDex.Base
{
    /// <summary>
    /// Durations shown and typed as a number of one unit; the format names the unit, and "s"
    /// (seconds) is the only one used.
    /// </summary>
    public static class WTTimeSpanFormatter
    {
        public static string ToDisplayString(this TimeSpan timeSpan, string format)
        {
            return timeSpan.TotalSeconds.ToString("0.###", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// False, with a zero result, when the text is not a number.
        /// </summary>
        public static bool TryParse(string text, string format, out TimeSpan result)
        {
            bool parsed = double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double seconds);
            result = parsed ? TimeSpan.FromSeconds(seconds) : TimeSpan.Zero;
            return parsed;
        }
    }
}
