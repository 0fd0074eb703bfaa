/*
 * Starts the tool export program: it logs the version and command line, installs exception
 * handlers, parses arguments, initializes the platform and search services, settles the
 * configuration from the arguments and the config file, and then opens the main menu form or
 * reports why it cannot. Failures end with process exit code 2 through SetExitCode. When argument
 * parsing fails, nothing after it runs and no exit code is set here. The configuration in Cfg is
 * static, and the same instance is handed to the main menu form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.Base.UI.Components;
using GalviDex.Platform;
using GalviDex.Platform.Search;
using GalviDex.WTToolExport;

namespace GalviDex.WTToolExport
{
    internal class WTToolExportApp : Platform.WTTechApplication
    {
        public const string WTTOOLEXPORT_APP_ID = "WTExp";
        public const string WTTOOLEXPORT_LANG_ID = "WTExp";

        private const string INI_FILE_NAME = "OBRETIX-ToolExport.cfg";

        private static readonly Logger Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static WTToolExportAppArgument appArguments = null;

        public static WTToolExportConfig Cfg = new WTToolExportConfig();

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, which STAThread gives
        /// Main.
        /// </summary>
        [STAThread]
        private static void Main(string[] cmdLine)
        {
            var toLog = System.Reflection.Assembly.GetExecutingAssembly().Location;
            var fvi = FileVersionInfo.GetVersionInfo(toLog);
            string version = fvi.ProductVersion;

            Log.Info("Application version " + version + " has started, initializing logging facility");
            Log.Info("Logger is initialized as " + WTNLogger.Origin);
            Log.Info("Commandline: '{0}', command line arguments: {1}",
                Environment.CommandLine, string.Join(" ", cmdLine));

            var uiExceptionHandler = new WTAppExceptionHandler("An error has occured. See log for details.");

            // Attached before the try block, so exceptions raised on the message loop thread go to
            // OnUIThreadException and unhandled ones on other threads go to
            // OnNonUIThreadException.
            Application.ThreadException += uiExceptionHandler.OnUIThreadException;
            AppDomain.CurrentDomain.UnhandledException += uiExceptionHandler.OnNonUIThreadException;

            try
            {
                appArguments = new WTToolExportAppArgument();

                if (Parser.ParseArguments_withSpaces(cmdLine, appArguments))
                {
                    WTApplication.InitializeSynchronous(WTTOOLEXPORT_APP_ID, WTTOOLEXPORT_LANG_ID, true);
                    initializeDXSearchContext();

                    Application.EnableVisualStyles();

                    // When both -m and -p are given, the config file is not read at all. Otherwise
                    // the file is loaded and a single given argument overrides its value: for
                    // example, only -m TL gives AvailableStartModes TL, while PortAppPath still
                    // comes from the file.
                    if (appArguments.StartMode.Length > 0 && appArguments.PortName.Length > 0)
                    {
                        Cfg.AvailableStartModes = appArguments.StartMode;
                        Cfg.PortAppPath         = appArguments.PortName;
                    }
                    else
                    {
                        Cfg.Load(Path.Combine(WTIO.ApplicationDataRootDirectory, INI_FILE_NAME));

                        if (appArguments.StartMode.Length > 0)
                            Cfg.AvailableStartModes = appArguments.StartMode;

                        if (appArguments.PortName.Length > 0)
                            Cfg.PortAppPath = appArguments.PortName;
                    }

                    Log.Info("Configuration loaded: {0}", Cfg);

                    if (Cfg.IsSearchAllowed)
                    {
                        // An empty port path, after both arguments and file have been applied,
                        // stops the program with code 2 before any form opens.
                        if (Cfg.PortAppPath.Length > 0)
                        {
                            Application.Run(new MainMenuForm(Cfg));
                        }
                        else
                        {
                            WTForms.ShowErrorMessageBox(WTApplication.WTLang.GetBoxMsgSafe(2,
                                "CAM-Interface application is either undefined or does not exist"), null);
                            SetExitCode(2);
                        }
                    }
                    else
                    {
                        WTForms.ShowErrorMessageBox(WTApplication.WTLang.GetBoxMsgSafe(1,
                            "Search is not available, exiting"), null);
                        SetExitCode(2);
                    }
                }
            }
            catch (Exception ex)
            {
                WTForms.ShowErrorMessageBox(ex);
                Log.Error("An error has occured. Exception raised.", ex);
                SetExitCode(2);
            }

            Log.Info("Application has finished");

            // Called after InitializeSynchronous in Main. It looks up the user by the name in
            // TempSettings and installs the search locator, a dummy entity browser locator and a
            // string result provider locator.
            void initializeDXSearchContext()
            {
                appUser = Platform.WTEntities.AppUser.GetUserByName(WTApplication.WTDP, TempSettings.GetInstance().UserName);
                WTApplication.DxSearchLocator = new DXSearchLocator();
                WTForm.EntityBrowserLocator = new DummyEntityBrowserLocatorService();
                DXSearch.DXSearchForm.StringSearchResultProviderLocator = new SearchValueProviderLocator<string>();
            }
        }

        /// <summary>
        /// Main is void, so the value stored in Environment.ExitCode is what the process returns
        /// when it ends. The log line records which caller set it.
        /// </summary>
        internal static void SetExitCode(int exitCode)
        {
            Log.Info("Setting application exit code to {0}, called from: {1}", exitCode,
                Reflection.GetCallerProcName(3, false, '/'));
            Environment.ExitCode = exitCode;
        }
    }
}
