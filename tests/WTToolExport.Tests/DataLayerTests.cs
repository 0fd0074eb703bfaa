/*
 * Checks the data layer against TestDatabase.Shared. Saved search filters go through insert,
 * loading for the current user, reordering and deleting. Rows written directly in SQL must be
 * filtered or completed by the loader. The background worker runs a query and reports through
 * DataRequestCompleted. All tests share one database, so each looks only at the ids it inserts.
 */
using System.Linq;
using System.Threading;
using DXSearch;
using GalviDex.Base;
using GalviDex.Base.UI.Search;
using GalviDex.WTToolExport;
using Xunit;

namespace WTToolExport.Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void A_saved_filter_is_written_read_back_reordered_and_deleted()
        {
            var db = TestDatabase.Shared;
            var first = SearchFilter.GetNewFilter(new SearchCommand(sortFields: new[] { "Nr" }, filter: "[Nr] > 10"), SearchContext.Tool, SearchFilter.GetNextPosition(), "<xml/>");
            // DBInsert returns the number of rows written, so 1 means one Filters row. The next
            // assertion expects ids given by the database to be consecutive.
            Assert.Equal(1, first.DBInsert());
            var second = SearchFilter.GetNewFilter(SearchCommand.GetEmptyCommand(), SearchContext.Tool, SearchFilter.GetNextPosition(), "<xml2/>");
            second.IsDefault = true;
            Assert.Equal(1, second.DBInsert());
            Assert.Equal(first.Id + 1, second.Id);

            var loaded = SearchFilter.GetFiltersForCurrentWTUser().ToDictionary(f => f.Id);
            Assert.Equal("<xml/>", loaded[first.Id].XmlInfo);
            Assert.Equal(SearchContext.Tool, loaded[second.Id].Context);
            Assert.True(loaded[second.Id].IsDefault);
            // A default filter's Context reads back as Tool, but the stored Context column is
            // expected to hold the negated value.
            Assert.Equal(-(int)SearchContext.Tool, db.GetScalar("SELECT Context FROM Filters WHERE Id=@id", new[] { "@id" }, new object[] { second.Id }, 0));
            Assert.True(loaded[first.Id].Position < loaded[second.Id].Position);

            SearchFilter.ReorderPositions(new[] { loaded[second.Id], loaded[first.Id] }, 10);
            // ReorderPositions numbers the given list from 10, so second gets 10 and first gets
            // 11. The Where drops older filters that other tests may have left.
            Assert.Equal(new[] { second.Id, first.Id }, SearchFilter.GetFiltersForCurrentWTUser().Where(f => f.Id >= first.Id).OrderBy(f => f.Position).Select(f => f.Id));
            Assert.Equal(11, db.GetScalar("SELECT Pos FROM FiltersOrder WHERE FilterId=@id", new[] { "@id" }, new object[] { first.Id }, -1));

            Assert.Equal(1, loaded[first.Id].DBDelete());
            Assert.DoesNotContain(SearchFilter.GetFiltersForCurrentWTUser(), f => f.Id == first.Id);
            // Deleting a filter must also remove its FiltersOrder row.
            Assert.False(db.ScalarExists("SELECT Pos FROM FiltersOrder WHERE FilterId=@id", new[] { "@id" }, new object[] { first.Id }));
        }

        [Fact]
        public void Other_users_private_filters_are_not_loaded_and_missing_positions_are_added()
        {
            var db = TestDatabase.Shared;
            // Filter 900 belongs to user 2, and 901 has no owner, which the loader reports as
            // public. The current user is 1, as the FiltersOrder query below assumes.
            db.ExecuteNonQuery("INSERT INTO Filters (Id, AppUserId, Context, Caption) VALUES (900, 2, 4, 'theirs'), (901, NULL, 4, 'public')");

            var loaded = SearchFilter.GetFiltersForCurrentWTUser().ToList();

            Assert.DoesNotContain(loaded, f => f.Id == 900);
            var pub = loaded.Single(f => f.Id == 901);
            Assert.True(pub.IsPublic);
            // Filter 901 has no FiltersOrder row, so loading must add one for user 1 with position
            // 0.
            Assert.Equal(0, pub.Position);
            Assert.Equal(0, db.GetScalar("SELECT Pos FROM FiltersOrder WHERE FilterId=901 AND AppUserId=1", null, null, -1));
        }

        [Fact]
        public void A_filter_that_two_users_order_loads_both_order_rows()
        {
            // Filter 950 has order rows for users 1 and 2. Both must load as separate
            // SearchFilterPosition items, and neither may replace the other.
            TestDatabase.Shared.ExecuteNonQuery("INSERT INTO FiltersOrder (FilterId, AppUserId, Pos) VALUES (950, 1, 3), (950, 2, 4)");

            var positions = new WTDataBoundList<SearchFilterPosition>().LoadData().Where(p => p.FilterId == 950);

            Assert.Equal(new[] { 1, 2 }, positions.Select(p => p.AppUserId).OrderBy(u => u));
        }

        [Fact]
        public void A_background_query_raises_DataRequestCompleted_with_its_rows()
        {
            var worker = new WTDPBackgroundWorkManager(TestDatabase.Shared);
            DataRequestEventArgs result = null;
            var done = new ManualResetEventSlim();
            // The handler keeps the arguments and releases the wait, because the query completes
            // on another thread.
            worker.DataRequestCompleted += (s, e) => { result = e; done.Set(); };

            worker.RequestDataAsync("SELECT Nr FROM Tools ORDER BY Nr");

            // Wait returns false after ten seconds, which fails the test instead of hanging it.
            Assert.True(done.Wait(10000));
            Assert.Equal("SELECT Nr FROM Tools ORDER BY Nr", result.ReqResult.Query);
            Assert.Equal(new long[] { 12, 42, 77 }, result.ReqResult.DT.Rows.Cast<System.Data.DataRow>().Select(r => (long)r["Nr"]));

            // A failing query still completes, with no result.
            done.Reset();
            worker.RequestDataAsync("SELECT Nr FROM NoSuchTable");
            Assert.True(done.Wait(10000));
            // ReqResult is null after a failed query, so only the null check is made.
            Assert.Null(result.ReqResult);
        }
    }
}
