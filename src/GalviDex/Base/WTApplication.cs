using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using GalviDex.Base.UI.Search;

namespace GalviDex.Base
{
    /// <summary>
    /// The application's shared state: the database, the language, the search dialogs and the
    /// current user.
    /// </summary>
    public class WTApplication
    {
        public static WTDataProvider WTDP
        {
            get { return WTDataProvider.WTDP; }
        }

        public static WTLanguage WTLang
        {
            get { return WTLanguage.GetDefaultInstance(); }
        }

        public static DXSearchLocatorBase DxSearchLocator { get; set; }

        /// <summary>
        /// The main window that search dialogs dock into; this launcher has none.
        /// </summary>
        public static Form MainAppForm { get; set; }

        /// <summary>
        /// Number of the signed-in user (AppUsers.Nr).
        /// </summary>
        public static int WTUserId { get; set; }

        public static string AppId { get; private set; }

        /// <summary>
        /// Opens the database that the setting DatabaseFile names (relative to the program's
        /// folder) and the texts of the application's language.
        /// </summary>
        public static void InitializeSynchronous(string appId, string langId, bool openDatabase)
        {
            AppId = appId;
            if (!openDatabase)
                return;
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DatabaseFile"] ?? "");
            WTDataProvider.WTDP = new WTDataProvider(Path.GetFullPath(file));
            WTLanguage.SetDefaultInstance(new WTLanguage(langId, WTDataProvider.WTDP));
        }
    }
}
