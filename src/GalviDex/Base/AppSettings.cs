using System.Configuration;

namespace GalviDex.Base
{
    /// <summary>
    /// Installation-wide settings. The headings of the NC file fields are named by each
    /// installation (appSettings of the same name in the exe's .config); without one the
    /// English default is used.
    /// </summary>
    public partial class AppSettings
    {
        private static AppSettings _instance;

        /// <summary>
        /// The shared instance, read once. The provider would name the database of settings kept
        /// there; none of these is, so it is not used.
        /// </summary>
        public static AppSettings GetInstance(WTDataProvider wtdp = null)
        {
            return _instance ?? (_instance = new AppSettings());
        }

        private static string Setting(string name, string defaultText)
        {
            return ConfigurationManager.AppSettings[name] ?? defaultText;
        }

        public string NCFNameH { get; } = Setting(nameof(NCFNameH), "NC file");
        public string NCFDescript1H { get; } = Setting(nameof(NCFDescript1H), "Description 1");
        public string NCFDescript2H { get; } = Setting(nameof(NCFDescript2H), "Description 2");
        public string NCFDescript3H { get; } = Setting(nameof(NCFDescript3H), "Description 3");
        public string NCFInfo1H { get; } = Setting(nameof(NCFInfo1H), "Info 1");
        public string NCFInfo2H { get; } = Setting(nameof(NCFInfo2H), "Info 2");
        public string NCFInfo3H { get; } = Setting(nameof(NCFInfo3H), "Info 3");
        public string NCFInfo4H { get; } = Setting(nameof(NCFInfo4H), "Info 4");
    }
}
