using System.IO;
using GalviDex.Base;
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
}
