using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DXSearch;
using GalviDex.Base;
using GalviDex.Platform.Search;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WTToolExport.Tests
{
    /// <summary>
    /// One sample database (db/schema.sql and db/sample.sql) per test run, opened as the
    /// program's default provider; the user is AppUsers 1 (root).
    /// </summary>
    public static class TestDatabase
    {
        private static WTDataProvider _shared;

        public static WTDataProvider Shared
        {
            get
            {
                if (_shared == null)
                {
                    // The file the test assembly's .config names, so WTApplication.InitializeSynchronous opens it too.
                    var db = Path.Combine(Path.GetDirectoryName(typeof(TestDatabase).Assembly.Location), "db");
                    var file = Path.Combine(db, "tests.db");
                    Mono.Data.Sqlite.SqliteConnection.CreateFile(file);
                    _shared = new WTDataProvider(file);
                    _shared.ExecuteNonQuery(File.ReadAllText(Path.Combine(db, "schema.sql")));
                    _shared.ExecuteNonQuery(File.ReadAllText(Path.Combine(db, "sample.sql")));
                    WTIO.LocalAppDataDirectory = Path.Combine(db, "appdata");
                    WTApplication.WTUserId = 1;
                    TempSettings.GetInstance().UserName = "root";
                }
                WTDataProvider.WTDP = _shared;
                return _shared;
            }
        }
    }

    /// <summary>
    /// What the tests of the search dialog share: their set-up and waiting for the dialog's messages.
    /// </summary>
    public static class SearchDialogTesting
    {
        /// <summary>
        /// The sample database, an app-data folder of the test's own (for its layout files), the
        /// string lookup's locator and a Windows Forms synchronization context.
        /// </summary>
        public static void SetUp()
        {
            TestDatabase.Shared.ToString();
            WTIO.LocalAppDataDirectory = Path.Combine(Path.GetTempPath(), "wttoolexport-tests-" + Path.GetRandomFileName());
            Directory.CreateDirectory(WTIO.LocalAppDataDirectory);
            DXSearchForm.StringSearchResultProviderLocator = new SearchValueProviderLocator<string>();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Handles the window messages until the condition holds, 10 seconds at most, and asserts it.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Handles the window messages for about 100 ms.
        /// </summary>
        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Closes a search dialog for good (a reused dialog only hides on close) and forgets it.
        /// </summary>
        public static void Close(ref DXSearchForm form)
        {
            if (form == null) return;
            form.HideOnClose = false;
            form.Close();
            form.Dispose();
            form = null;
        }
    }
}
