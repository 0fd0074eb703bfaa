using System;
using System.Configuration;
using System.IO;

namespace GalviDex.Base
{
    /// <summary>
    /// The application's folders. Each one may be set in the exe's .config (appSettings of the same
    /// name); otherwise it lies in the user's local application data.
    /// </summary>
    public static class WTIO
    {
        private static string Folder(string setting, string defaultSubfolder)
        {
            return ConfigurationManager.AppSettings[setting]
                   ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GalviDex", defaultSubfolder);
        }

        /// <summary>
        /// Where the application's configuration files are found.
        /// </summary>
        public static string ApplicationDataRootDirectory { get; set; } = Folder("ApplicationDataRootDirectory", "Config");

        /// <summary>
        /// Where the user's own files (logs, layouts) are kept.
        /// </summary>
        public static string LocalAppDataDirectory { get; set; } = Folder("LocalAppDataDirectory", "WTToolExport");
    }
}
