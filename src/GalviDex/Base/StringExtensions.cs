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
    }
}
