using System;
using System.Collections.Generic;
using System.Linq;

namespace GalviDex.Base
{
    public static class StringExtensions
    {
        /// <summary>
        /// Removes one leading occurrence of prefix, if the text starts with it.
        /// </summary>
        public static string TrimStart(this string text, string prefix)
        {
            return text.StartsWith(prefix) ? text.Substring(prefix.Length) : text;
        }

        public static string ToCsv(this string[] values)
        {
            return string.Join(",", values);
        }

        /// <summary>
        /// The first length characters, or the whole text when it is shorter; null stays null.
        /// </summary>
        public static string Left(this string text, int length)
        {
            return text == null || text.Length <= length ? text : text.Substring(0, length);
        }

        /// <summary>
        /// Splits the text around the first part enclosed by start and end. The result is
        /// { text up to and including start, the enclosed text, end and the rest }, so joining
        /// it gives the text back; when start or a following end is missing it is { text }.
        /// </summary>
        public static string[] SplitOnce(this string text, string start, string end)
        {
            int startIndex = text.IndexOf(start, StringComparison.Ordinal);
            if (startIndex < 0)
            {
                return new[] { text };
            }

            int innerIndex = startIndex + start.Length;
            int endIndex = text.IndexOf(end, innerIndex, StringComparison.Ordinal);
            if (endIndex < 0)
            {
                return new[] { text };
            }

            return new[] { text.Substring(0, innerIndex), text.Substring(innerIndex, endIndex - innerIndex), text.Substring(endIndex) };
        }

        /// <summary>
        /// True when the value equals one of the candidates, e.g. mode.IsOneOf(SearchMode.Selection, SearchMode.Browse).
        /// </summary>
        public static bool IsOneOf<T>(this T value, params T[] candidates)
        {
            return candidates.Contains(value);
        }

        /// <summary>
        /// Runs the action on each item in turn.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}
