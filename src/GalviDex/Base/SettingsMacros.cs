namespace GalviDex.Base
{
    /// <summary>
    /// Placeholders that saved settings, such as grid filters, may hold instead of a value that
    /// depends on who runs the program. They are replaced when the setting is used.
    /// </summary>
    public static class SettingsMacros
    {
        /// <summary>
        /// The signed-in user's number (WTApplication.WTUserId), e.g. "[AppUserId] = {WTUserId}".
        /// </summary>
        public const string WTUserIdMacro = "{WTUserId}";

        /// <summary>
        /// Replaces every macro in text; returns true when text held one and was changed. Null
        /// text is left as it is.
        /// </summary>
        public static bool TryReplaceMacros(ref string text)
        {
            if (string.IsNullOrEmpty(text) || !text.Contains(WTUserIdMacro))
            {
                return false;
            }

            text = text.Replace(WTUserIdMacro, WTApplication.WTUserId.ToString());
            return true;
        }
    }
}
