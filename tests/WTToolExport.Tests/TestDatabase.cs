using System.IO;
using GalviDex.Base;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WTToolExport.Tests
{
    /// <summary>
    /// One sample database (db/schema.sql and db/sample.sql) per test run, opened as the
    /// program's default provider; the user is AppUsers 1.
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
                    var file = Path.Combine(Path.GetTempPath(), $"wttoolexport-tests-{Path.GetRandomFileName()}.db");
                    Mono.Data.Sqlite.SqliteConnection.CreateFile(file);
                    _shared = new WTDataProvider(file);
                    var db = Path.Combine(Path.GetDirectoryName(typeof(TestDatabase).Assembly.Location), "db");
                    _shared.ExecuteNonQuery(File.ReadAllText(Path.Combine(db, "schema.sql")));
                    _shared.ExecuteNonQuery(File.ReadAllText(Path.Combine(db, "sample.sql")));
                    WTApplication.WTUserId = 1;
                }
                WTDataProvider.WTDP = _shared;
                return _shared;
            }
        }
    }
}
