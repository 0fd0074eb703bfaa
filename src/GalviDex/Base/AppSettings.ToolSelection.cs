namespace GalviDex.Base
{
    /// <summary>
    /// The application settings the tool selection dialog reads (the rest of the class is in AppSettings.cs).
    /// </summary>
    public partial class AppSettings
    {
        /// <summary>
        /// Whether the tools' stock states are tracked; only then may the tool selection show
        /// the tools of all states at once (appSetting TrackTools, default false).
        /// </summary>
        public bool TrackTools { get; } = bool.Parse(Setting(nameof(TrackTools), "false"));
    }
}
