/*
 * Opens the Tool and ToolDuplo searches through the main menu window and checks the preview panels
 * they show against the sample database. LiveSearch is the window's search accessor: it builds the
 * dialog with the program's DXSearchLocator, attaches the preview panel and shows it non-modally
 * so the test can focus rows. Each test clicks a main-window button, waits for rows, focuses a row
 * by key and reads the text boxes, drawing and grids under mainPanel. The layout test also closes
 * the main window to save the grid layout and reinitializes the application before searching
 * again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DXSearch;
using GalviDex.Base;
using GalviDex.Base.UI.Search;
using GalviDex.Platform.Search;
using GalviDex.SDKx32.UI.Controls;
using GalviDex.WTToolExport;
using Xunit;
using static WTToolExport.Tests.SearchDialogTesting;

namespace WTToolExport.Tests
{
    /// <summary>
    /// The tool previews under the Tool and ToolDuplo searches, as the main window creates them
    /// and the search dialog (built by the program's DXSearchLocator) drives them.
    /// </summary>
    public class ToolPreviewPanelsTests : IDisposable
    {
        /// <summary>
        /// Created by the first OpenSearch and reused until it is closed or disposed.
        /// </summary>
        private MainMenuForm main;
        private readonly LiveSearch search = new LiveSearch();

        public ToolPreviewPanelsTests()
        {
            SearchDialogTesting.SetUp();
        }

        public void Dispose()
        {
            search.Close();
            if (main != null && !main.IsDisposed) main.Close();
            Environment.ExitCode = 0;
        }

        /// <summary>Opens the real dialog as the program does, but not modal, so the test can drive it.</summary>
        private class LiveSearch : ISearchFormAccessor
        {
            public DXSearchForm Form;

            public EntitySearchContext GetEntitySearchContext(SearchContext searchContext) => DXEntitySearchContextProvider.Instance.GetEntitySearchContext(searchContext);

            public void Open(EntitySearchContext context, string searchText, EventHandler<SearchValueEventArgs<object>> dataSelected, IDXSearchPreviewPanel previewPanel)
            {
                // The context is switched to selection mode before the locator builds the dialog,
                // and the preview panel is attached before the show.
                Form = (DXSearchForm)new DXSearchLocator().Get(context.SwitchTo(SearchMode.Selection));
                Form.SetupPreviewPanel(previewPanel);
                Form.InitialSearchText = searchText;
                Form.DisplayThis(null);
            }

            public SearchContext? RetrieveSearchContext(object dxSearchForm) => (dxSearchForm as DXSearchForm)?.SearchContext;

            /// <summary>
            /// Closes the dialog for good and nulls Form, so later calls do nothing.
            /// </summary>
            public void Close() => SearchDialogTesting.Close(ref Form);
        }

        /// <summary>
        /// Preview controls are looked up only under mainPanel, so controls elsewhere in the dialog
        /// cannot match.
        /// </summary>
        private Control Panel => search.Form.Controls.Find("mainPanel", true).Single();

        private T Find<T>(string name) where T : Control => (T)Panel.Controls.Find(name, true).Single();

        private GridView Grid(string name) => (GridView)Find<GridControl>(name).MainView;

        private static string[] Cells(GridView view, string field) =>
            Enumerable.Range(0, view.DataRowCount).Select(i => Convert.ToString(view.GetRowCellValue(i, field))).ToArray();

        private static string[] Shown(GridView view) => view.VisibleColumns.Select(c => c.FieldName).ToArray();

        private void OpenSearch(string button)
        {
            if (main == null || main.IsDisposed)
            {
                // The config allows the Tool and duplicate modes, whose buttons the tests press.
                main = new MainMenuForm(null, null, search, new WTToolExportConfig { AvailableStartModes = "TD", PortAppPath = "/bin/true" });
                main.Show();
            }
            // The previous dialog is closed first, so search.Form is the one the button opens.
            search.Close();
            ((Button)main.Controls.Find(button, true).Single()).PerformClick();
            var view = SearchView;
            WaitFor(() => view.DataRowCount > 0);
        }

        private GridView SearchView => (GridView)((GridControl)search.Form.Controls.Find("gridControl", true).Single()).MainView;

        private void Focus(string keyField, object key)
        {
            var view = SearchView;
            // A key that no row has focuses no row, which the last test relies on to clear the
            // preview.
            view.FocusedRowHandle = view.LocateByValue(keyField, key);
            // Handles the focus change's messages so the preview is filled before the asserts.
            Application.DoEvents();
        }

        [Fact]
        public void The_focused_tool_shows_its_values_drawing_parts_cut_data_and_duplicates_and_another_tool_redraws()
        {
            OpenSearch("btnTool");
            Focus("Nr", 42);

            Assert.Equal(new[] { "16", "16", "32", "92", "0.5", "4" }, new[] { "txtD", "txtDa", "txtLc", "txtLength", "txtRadius", "txtP" }.Select(n => Find<TextBox>(n).Text));
            Assert.NotNull(Find<AxWTComp>("picToolDrawing").Image);
            Assert.Equal(new[] { "Holder HSK63", "Cutter F16" }, Cells(Grid("gridControlBOM"), "Name"));
            Assert.Equal(new[] { "P1", "N1" }, Cells(Grid("gridControlCutData"), "DMC"));
            Assert.Equal(new[] { "1", "2" }, Cells(Grid("gridControlDuplos"), "DuploNr"));
            // The default layouts of Properties.Resources chose the columns.
            Assert.Equal(new[] { "DuploNr", "Descript", "CurLoc" }, Shown(Grid("gridControlDuplos")));
            Assert.Equal("DMC", Shown(Grid("gridControlCutData")).First());
            Assert.DoesNotContain("ID", Shown(Grid("gridControlCutData")));

            // Tool 77 has no drawing, parts or duplicates, so these asserts show that the previous
            // tool's content was cleared.
            Focus("Nr", 77);
            Assert.Equal(new[] { "8", "6.2", "90", "1.25" }, new[] { "txtD", "txtDs", "txtLength", "txtP" }.Select(n => Find<TextBox>(n).Text));
            Assert.Null(Find<AxWTComp>("picToolDrawing").Image);
            Assert.Empty(Cells(Grid("gridControlBOM"), "Name"));
            Assert.Empty(Cells(Grid("gridControlDuplos"), "DuploNr"));
        }

        [Fact]
        public void The_focused_duplicate_shows_its_tool()
        {
            OpenSearch("btnDuplicates");
            // Duplicate 503 belongs to a tool with diameter 10, and the duplicates grid lists only
            // that duplicate.
            Focus("ID", 503);

            Assert.Equal("10", Find<TextBox>("txtD").Text);
            Assert.Equal(new[] { "503" }, Cells(Grid("gridControlDuplos"), "ID"));

            Focus("ID", 501);
            Assert.Equal("16", Find<TextBox>("txtD").Text);
            Assert.Equal(new[] { "Holder HSK63", "Cutter F16" }, Cells(Grid("gridControlBOM"), "Name"));
        }

        [Fact]
        public void A_layout_changed_in_the_preview_is_saved_when_the_main_window_closes_and_restored_at_the_next_search()
        {
            OpenSearch("btnTool");
            Focus("Nr", 42);
            // Hiding the column changes the layout, which is written to the app-data folder when
            // the main window closes.
            Grid("gridControlDuplos").Columns["Descript"].Visible = false;
            search.Close();
            main.Close();

            Assert.True(File.Exists(Path.Combine(WTIO.LocalAppDataDirectory, "ToolDetailsPanel_gridViewDuplos_v2_gridLayout.xml")));
            // After restoring, the captions are translated from the language's texts.
            TestDatabase.Shared.ExecuteNonQuery("INSERT OR REPLACE INTO LangTexts VALUES ('WTExp', 'ToolSelectionForm', 'tabDuplos', 'Duplikate')");
            // Reinitializing reloads the language texts, so the reopened preview shows the
            // inserted caption along with the restored layout.
            WTApplication.InitializeSynchronous("WTToolExport", "WTExp", true);
            OpenSearch("btnTool");
            Assert.Equal(new[] { "DuploNr", "CurLoc" }, Shown(Grid("gridControlDuplos")));
            Assert.Equal("Duplikate", Find<TabPage>("tabDuplos").Text);

            // The duplicate preview keeps its own layouts.
            OpenSearch("btnDuplicates");
            Assert.Equal(new[] { "DuploNr", "Descript", "CurLoc" }, Shown(Grid("gridControlDuplos")));
        }

        [Fact]
        public void No_focused_row_clears_the_view()
        {
            OpenSearch("btnTool");
            Focus("Nr", 42);
            Focus("Nr", -1);

            Assert.Equal("", Find<TextBox>("txtD").Text);
            Assert.Null(Find<AxWTComp>("picToolDrawing").Image);
        }
    }
}
