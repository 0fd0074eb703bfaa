using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DXSearch;
using GalviDex.Base;
using GalviDex.Base.UI.Search;
using GalviDex.Platform.Search;
using Xunit;

namespace WTToolExport.Tests
{
    public class DXSearchFormTests
    {
        [Fact]
        public void The_search_form_shows_the_rows_of_its_data_source()
        {
            TestDatabase.Shared.ToString();
            WTIO.LocalAppDataDirectory = Path.Combine(Path.GetTempPath(), "wttoolexport-tests-" + Path.GetRandomFileName());
            Directory.CreateDirectory(WTIO.LocalAppDataDirectory);
            DXSearchForm.StringSearchResultProviderLocator = new SearchValueProviderLocator<string>();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            var table = new DataTable();
            table.Columns.Add("Nr", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(1, "Mill");
            table.Rows.Add(2, "Lathe");
            table.Rows.Add(3, "Drill");
            var context = new EntitySearchContext(SearchContext.Machine, "Nr", new DataSourceProvider((_, __) => table), new ReportTreeLocation("Machines"),
                "Nr", new IdsToPrintIdsMapper(), SearchContext.NONE, new DataSourceContext("Machines"), new CustomColumnFormats());

            var search = DxSearchFactory.GetDxSearch(context, new DxFiltersMenuPermissions(false, false));
            var form = (Form)search;
            try
            {
                search.DisplayThis(null);
                var view = (GridView)AllControls(form).OfType<GridControl>().Single().MainView;
                WaitForRows(view, 3);
                Assert.Equal(new object[] { "Mill", "Lathe", "Drill" }, Enumerable.Range(0, 3).Select(i => view.GetRowCellValue(i, "Name")).ToArray());

                // Each show loads the data again.
                form.Close();
                table.Rows.Add(4, "Saw");
                search.DisplayThis(null);
                WaitForRows(view, 4);
            }
            finally
            {
                ((DXSearchForm)search).HideOnClose = false;
                form.Close();
                form.Dispose();
            }
        }

        private static void WaitForRows(GridView view, int count)
        {
            var watch = Stopwatch.StartNew();
            while (view.DataRowCount != count && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            Assert.Equal(count, view.DataRowCount);
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }
    }
}
