/*
 * Drives the search dialog that DxSearchFactory builds over a three-row in-memory machine table,
 * checking loading, filters, selection, browsing, printing, plug-in controls and window behaviour.
 * Each test builds a fresh context whose data source records the plug-in value of every load and
 * returns whatever the swappable load delegate yields. A test changes the data by reassigning load
 * before a refresh or a change notice. Open builds the dialog once per test and shows the same
 * instance again on later calls, pumping messages until the expected rows are loaded; Dispose
 * closes it for good.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DXSearch;
using GalviDex.Base;
using GalviDex.Base.UI.Controls;
using GalviDex.Base.UI.Search;
using GalviDex.Platform.Search;
using Xunit;
using static System.Reflection.BindingFlags;
using static WTToolExport.Tests.SearchDialogTesting;

namespace WTToolExport.Tests
{
    /// <summary>The search dialog as DxSearchFactory builds it, non-modal over a table of machines.</summary>
    public class SearchDialogTests : IDisposable
    {
        /// <summary>
        /// Rows Nr 1 to 3 with Length nr * 1.5, so 1.5, 3.0 and 4.5; the data source serves this
        /// table until a test reassigns load.
        /// </summary>
        private readonly DataTable table = new DataTable();
        /// <summary>
        /// Gets one entry per load, so its count counts loads: the first test compares counts to
        /// prove that nothing loaded, and the plug-in test counts the loads that saw "South".
        /// </summary>
        private readonly List<object> pluginValues = new List<object>();
        /// <summary>
        /// Read inside the provider lambda at each load, so a new assignment takes effect at the
        /// next load without rebuilding the context.
        /// </summary>
        private Func<DataTable> load;
        private readonly EntitySearchContext context;
        private DXSearchForm form;
        private GridView view;

        public SearchDialogTests()
        {
            SearchDialogTesting.SetUp();
            WTForms.MessageBoxShow = (t, c, b, i) => DialogResult.OK;
            table.Columns.Add("Nr", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Length", typeof(double));
            foreach (var (nr, name) in new[] { (1, "Mill one"), (2, "Lathe"), (3, "Mill two") })
                table.Rows.Add(nr, name, nr * 1.5);
            load = () => table;
            // The provider ignores its first argument, records the plug-in value and calls load;
            // ids map to print ids such as 1 to "M1", which the print test expects as "M1,M3";
            // Length gets the "0.000" format that the first test checks.
            context = new EntitySearchContext(SearchContext.Machine, "Nr", new DataSourceProvider((_, plugin) => { pluginValues.Add(plugin); return load(); }),
                new ReportTreeLocation("Machines/List"), "Nr", new IdsToPrintIdsMapper(id => "M" + id), SearchContext.Machine, new DataSourceContext("Machines"),
                new CustomColumnFormats { new CustomColumnFormat("Length", "0.000") });
            context.SwitchTo(SearchMode.Selection);
        }

        public void Dispose()
        {
            // Puts back the real message box and clears the browser locator that the browse test
            // installs, since both are static.
            WTForms.MessageBoxShow = MessageBox.Show;
            WTForm.EntityBrowserLocator = null;
            // HideOnClose is cleared first because a reused dialog only hides on close; without
            // it, Close would leave the dialog alive.
            if (form != null) { form.HideOnClose = false; form.Close(); form.Dispose(); }
        }

        private DXSearchForm Open(int rows = 3, string text = null, Action<DXSearchForm> before = null)
        {
            // Reuses the dialog across Open calls in one test, so a closed dialog is shown again;
            // the string lookup test assigns form beforehand, so Open shows that dialog instead of
            // building one for machines.
            form = form ?? (DXSearchForm)DxSearchFactory.GetDxSearch(context, new DxFiltersMenuPermissions(false, false), WTPrint.GetInstance(), null, WTHelp.Instance);
            // Runs before the dialog is shown, so handlers and plug-in sources are attached before
            // the first load.
            before?.Invoke(form);
            if (text != null) form.InitialSearchText = text;
            form.DisplayThis(null);
            // Re-read after every show, so helpers such as Shown read the current grid view.
            view = (GridView)Find<GridControl>("gridControl").MainView;
            // WaitFor asserts after at most 10 seconds, so a wrong row count fails here; e.g.
            // Open(2) under the criteria [Nr] < 3 waits for rows 1 and 2.
            WaitFor(() => view.DataRowCount == rows && !view.LoadingPanelVisible);
            Pump();
            return form;
        }

        /// <summary>
        /// Searches all nested controls; Single throws unless exactly one control has the name.
        /// </summary>
        private T Find<T>(string name, Control parent = null) where T : Control => (T)(parent ?? form).Controls.Find(name, true).Single();
        private void Click(string button) => Find<Button>(button).PerformClick();
        /// <summary>
        /// Values of one field over the view's data rows in display order, so filters are already
        /// applied.
        /// </summary>
        private object[] Shown(string field) => Enumerable.Range(0, view.DataRowCount).Select(i => view.GetRowCellValue(i, field)).ToArray();

        private DataGridView Grid() => Find<GridControl>("gridControl").Controls.OfType<DataGridView>().Single();
        /// <summary>
        /// Calls a non-public instance method, looked up by the arguments' runtime types, to
        /// produce header clicks, double clicks and commits without real input.
        /// </summary>
        private static void Raise(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, NonPublic | Instance, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
        private DevExpress.XtraEditors.ComboBoxEdit FilterPopup(string field)
        {
            // Index of the column bound to the field; the right click goes to header row -1 of
            // that column.
            var index = Grid().Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == field).Index;
            Raise(Grid(), "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(index, -1, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
            return Find<GridControl>("gridControl").Controls.OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single();
        }

        [Fact]
        public void Data_columns_initial_value_find_text_refresh_and_reload_on_entity_change()
        {
            // The initial value is set before opening, so the dialog focuses row Nr 2; the find
            // text "Lathe" leaves that single row.
            context.Value = 2;
            Open(1, "Lathe");
            Assert.Equal("Lathe", view.FindFilterText);
            Assert.Equal(2, view.GetFocusedRowCellValue("Nr"));
            Assert.Equal("0.000", view.Columns["Length"].DisplayFormat.FormatString);

            view.FindFilterText = "";
            // upTo copies the table and adds rows named "Saw" from Nr 4 up to last, so upTo(4) has
            // 4 rows and upTo(5) has 5.
            Func<int, DataTable> upTo = last => { var t = table.Copy(); for (int nr = 4; nr <= last; nr++) t.Rows.Add(nr, "Saw", 1.0); return t; };
            load = () => upTo(4);
            Click("btnRefresh");
            WaitFor(() => view.DataRowCount == 4);

            // Visible: a change of this entity context reloads at once, another one does nothing.
            load = () => upTo(5);
            // A Tool notice while load would yield 5 rows; the count staying at 4 after pumping
            // proves that no reload ran.
            EntityChangeObserver.OnDataChanged(SearchContext.Tool, this, 5, EntityChangeMode.Added);
            Pump();
            Assert.Equal(4, view.DataRowCount);
            EntityChangeObserver.OnDataChanged(SearchContext.Machine, this, 5, EntityChangeMode.Added);
            WaitFor(() => view.DataRowCount == 5);

            // Hidden: nothing is loaded until the next show.
            form.Close();
            // The table grows to 5 rows (6 and 7 added), and the load count is taken before the
            // notice.
            load = () => table;
            table.Rows.Add(6, "Grinder", 2.0);
            table.Rows.Add(7, "Hone", 2.0);
            var loads = pluginValues.Count;
            EntityChangeObserver.OnDataChanged(SearchContext.Machine, this, 6, EntityChangeMode.Added);
            Pump();
            // An unchanged count proves that the hidden dialog did not load on the notice.
            Assert.Equal(loads, pluginValues.Count);
            // Passing "" replaces the earlier "Lathe" find text, so all 5 rows loaded at the show
            // are expected.
            Open(5, "");
        }

        [Fact]
        public void Column_filter_persistent_criteria_and_row_counter()
        {
            // The persistent criteria [Nr] < 3 leave rows 1 and 2, so the caption shows the first
            // of two.
            context.PersistentCriteria = "[Nr] < 3";
            Open(2);
            Assert.Equal(new object[] { "Mill one", "Lathe" }, Shown("Name"));
            Assert.EndsWith("(1/2)", view.ViewCaption);

            // The column filter combines with the persistent criteria: Nr < 3 and Nr <> 2 leave
            // only row 1.
            view.Columns["Nr"].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[Nr] <> 2");
            Assert.Equal(new object[] { "Mill one" }, Shown("Name"));
            view.FocusedRowHandle = 0;
            Assert.EndsWith("(1/1)", view.ViewCaption);

            // A macro in the user's filter keeps the persistent criteria.
            view.Columns["Nr"].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[Nr] <> {WTUserId}");
            Assert.Equal(new object[] { "Lathe" }, Shown("Name"));
        }

        [Fact]
        public void Select_double_click_cancel_show_and_prev_next_through_the_entity_browser()
        {
            var picked = new List<object>();
            var browsed = new List<object>();
            int cancelled = 0;
            var browser = new RecordingBrowser();
            WTForm.EntityBrowserLocator = browser;
            Open(3, before: f => { f.DataChanged += (_, e) => picked.Add(e.Value); f.Cancelled += (_, __) => cancelled++; f.PrevNextItemChanged += (_, e) => browsed.Add(e.Value); });
            Assert.True(Find<Button>("btnSelect").Enabled && Find<Button>("btnShow").Visible);

            // Row handle 1 is Nr 2, since the rows keep the table's order 1, 2, 3.
            view.FocusedRowHandle = 1;
            Click("btnSelect");
            Assert.Equal(new object[] { 2 }, picked);
            Assert.False(form.Visible);

            Open(3);
            view.FocusedRowHandle = 2;
            // A double click on row 2 (Nr 3) selects it just like the Select button, appending 3.
            Raise(Grid(), "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 2));
            Assert.Equal(new object[] { 2, 3 }, picked);

            Open(3);
            Click("btnCancel");
            Assert.Equal(1, cancelled);
            Assert.False(form.Visible);

            // Modal over an MDI parent, as the main window opens it: a dialog owned by the parent.
            using (var parent = new Form { IsMdiContainer = true })
            using (var timer = new Timer { Interval = 50 })
            {
                parent.Show();
                timer.Tick += (_, __) =>
                {
                    if (!form.Visible || view.DataRowCount != 3 || view.LoadingPanelVisible) return;
                    timer.Stop();
                    view.FocusedRowHandle = 0;
                    Click("btnSelect");
                };
                timer.Start();
                form.ModalView = true;
                form.DisplayThis(parent);
                // Reset so the later Open calls show the dialog non-modally again.
                form.ModalView = false;
            }
            Assert.Equal(new object[] { 2, 3, 1 }, picked);

            Open(3);
            // Focuses Nr 2; Show then has the recording browser enter browse mode and load id 2.
            form.SelectByValue(2);
            Click("btnShow");
            Assert.Equal(new object[] { "enter", 2 }, browser.Calls);
            // From Nr 2, GoNext gives 3, a second GoNext stays at the last row 3, and GoPrev
            // returns to 2; none of these selects or hides.
            form.GoNext();
            form.GoNext();
            form.GoPrev();
            Assert.Equal(new object[] { 3, 3, 2 }, browsed);
            Assert.True(form.Visible);
            Assert.Equal(new object[] { 2, 3, 1 }, picked);
        }

        [Fact]
        public void Print_and_help_hand_the_displayed_ids_and_context_to_the_host_export_stays_disabled()
        {
            Open(3);
            // The find matches "Mill one" and "Mill two" regardless of case, leaving Nr 1 and 3.
            view.FindFilterText = "mill";
            WaitFor(() => view.DataRowCount == 2);
            Click("btnPrint");
            // The print request carries the report location and the displayed ids mapped to print
            // ids, 1 and 3 becoming M1 and M3.
            Assert.Equal("Machines/List: M1,M3", HostServices.ReportEngine.Requests.Last());
            Click("btnHelp");
            // The help request ends with the numeric value of the Machine context.
            Assert.EndsWith(": " + (int)SearchContext.Machine, HostServices.HelpViewer.Requests.Last());
            Assert.False(Find<Button>("btnExport").Enabled);
        }

        /// <summary>
        /// Text box used as a plug-in control: SetData shows the value and raises DataChanged with
        /// it, which makes the dialog load again with that value.
        /// </summary>
        private class PluginBox : TextBox, IPluginControl
        {
            public event EventHandler<SearchValueEventArgs<object>> DataChanged;
            public void SetData(object value) { Text = Convert.ToString(value); DataChanged?.Invoke(this, new SearchValueEventArgs<object>(value)); }
        }

        [Fact]
        public void Plugin_rows_explicit_column_filters_and_command_controls()
        {
            var plugin = new PluginBox { Name = "plantBox" };
            var commands = new List<ControlCommandEventArgs>();
            // Sources and the initial value are set before the show, so the box is already on the
            // form and holds "North".
            Open(3, before: f => { f.SetupPluginControlSources(() => new Control[] { plugin }); f.SetPluginControlValue("plantBox", "North"); });
            Assert.Same(form, plugin.FindForm());
            Assert.Equal("North", plugin.Text);

            // Loads now yield one row; setting "South" must reload with it, and Refresh loads
            // again, so the provider sees "South" twice.
            load = () => { var t = table.Clone(); t.Rows.Add(9, "North mill", 1.0); return t; };
            plugin.SetData("South");
            WaitFor(() => view.DataRowCount == 1);
            Click("btnRefresh");
            WaitFor(() => pluginValues.Count(v => "South".Equals(v)) == 2);
            load = () => table;
            // A null plug-in value with the full table brings the 3 rows back.
            plugin.SetData(null);
            WaitFor(() => view.DataRowCount == 3);

            // The explicit filter on colName keeps names starting with "Mill", so Nr 1 and 3.
            form.SetExplicitColumnFilters(("colName", "[Name] LIKE 'Mill%'"));
            Assert.Equal(new object[] { 1, 3 }, Shown("Nr"));

            form.CommandRequested += (_, e) => commands.Add(e);
            Assert.True(form.TryAddCommandControl(new Button { Name = "cmdRepair" }));
            // A second control with the same name is refused.
            Assert.False(form.TryAddCommandControl(new Button { Name = "cmdRepair" }));
            // Row handle 1 among the filtered rows is Nr 3, so the command carries id 3 and the
            // displayed ids 1 and 3.
            view.FocusedRowHandle = 1;
            Find<Button>("cmdRepair").PerformClick();
            Assert.Equal("cmdRepair", commands.Single().CommandName);
            Assert.Equal(3, commands.Single().SelectedId);
            Assert.Equal(new object[] { 1, 3 }, commands.Single().DisplayedIds);
        }

        [Fact]
        public void Window_bounds_kept_dock_request_user_access_helpers_and_a_disposed_dialog_stops_listening()
        {
            int switches = 0;
            // Handlers on WTForm's static activation event before this test's dialog exists.
            var activationHandlers = ActivationHandlers();
            Open(3, before: f => f.MdiModeSwitchRequested += (_, __) => switches++);
            var bounds = new System.Drawing.Rectangle(40, 30, 900, 640);
            form.Bounds = bounds;
            // Closing keeps the bounds, and a new dialog built for the same context opens with
            // them; it is disposed without ever being shown.
            form.Close();
            var next = (DXSearchForm)DxSearchFactory.GetDxSearch(context, new DxFiltersMenuPermissions(false, false));
            Assert.Equal(bounds, next.Bounds);
            next.Dispose();

            Open(3);
            // The non-public RequestMdiFormSwitch raises MdiModeSwitchRequested once.
            Raise(form, "RequestMdiFormSwitch");
            Assert.Equal(1, switches);

            // Both helpers hold while rows exist and one is focused; a find text matching nothing
            // turns both off and disables Select.
            var hasRows = new DXSearch.UserAccess.DXGridViewHasRows(view);
            var selector = new DXSearch.UserAccess.DXGridViewItemSelector(view);
            Assert.True(hasRows.IsAllowed && selector.IsItemSelected);
            view.FindFilterText = "nothing like this";
            WaitFor(() => view.DataRowCount == 0);
            Assert.False(hasRows.IsAllowed || selector.IsItemSelected);
            Assert.False(Find<Button>("btnSelect").Enabled);

            // The title painter of a disposed dialog no longer listens to other windows' activation.
            form.HideOnClose = false;
            form.Close();
            form.Dispose();
            form = null;
            // The count returning to its earlier value shows that disposing the dialog removed its
            // handler.
            Assert.Equal(activationHandlers, ActivationHandlers());
        }

        /// <summary>
        /// Reads the static event's backing field by reflection; a null field, with no handlers,
        /// counts as 0.
        /// </summary>
        private static int ActivationHandlers() =>
            ((Delegate)typeof(WTForm).GetField(nameof(WTForm.WTFormActivated), NonPublic | Static).GetValue(null))?.GetInvocationList().Length ?? 0;

        [Fact]
        public void String_lookup_picks_the_tool_of_a_duplicate_filter_in_the_tool_search()
        {
            // Assigned before Open, so Open shows this duplicate search and expects three
            // duplicate rows from the sample database.
            form = (DXSearchForm)DxSearchFactory.GetDxSearch(DXEntitySearchContextProvider.Instance.GetEntitySearchContext(SearchContext.ToolDuplo), new DxFiltersMenuPermissions(false, false));
            Open(3);
            var toolNr = Convert.ToInt64(view.GetRowCellValue(2, "ToolNr"));

            var combo = FilterPopup("ToolNr");
            // The first popup item, marked "► ", is the lookup that opens the Tool search.
            Assert.StartsWith("► ", combo.Items[0].ToString());

            // The Tool search opens modal, with no Show button; pick the tool there.
            bool showOffered = true;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            // Waits for a visible loaded Tool search, records whether it offers Show, focuses the
            // row whose Nr is the chosen tool and selects it.
            timer.Tick += (_, __) =>
            {
                var tools = Application.OpenForms.OfType<DXSearchForm>().FirstOrDefault(f => f.SearchContext == SearchContext.Tool && f.Visible);
                var toolView = (GridView)tools?.Controls.Find("gridControl", true).OfType<GridControl>().Single().MainView;
                if (toolView == null || toolView.DataRowCount == 0 || toolView.LoadingPanelVisible) return;
                timer.Stop();
                showOffered = tools.Controls.Find("btnShow", true).Single().Visible;
                toolView.FocusedRowHandle = toolView.LocateByValue("Nr", toolNr);
                tools.Controls.Find("btnSelect", true).OfType<Button>().Single().PerformClick();
            };
            timer.Start();
            combo.SelectedIndex = 0;
            // The commit opens the Tool search modally, so this call returns only after the
            // timer's Select ends it.
            Raise(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
            timer.Dispose();
            Pump();
            Assert.False(showOffered);
            // Every remaining duplicate now has the picked tool's number.
            Assert.All(Enumerable.Range(0, view.DataRowCount), i => Assert.Equal(toolNr, Convert.ToInt64(view.GetRowCellValue(i, "ToolNr"))));

            // A field with no provider gets no lookup item.
            Pump();
            Assert.DoesNotContain(FilterPopup("Name").Items.Cast<object>(), item => item.ToString().StartsWith("►"));
        }

        [Fact]
        public void Nothing_focused_selects_nothing_and_a_failing_data_source_keeps_the_dialog_and_its_rows()
        {
            var picked = new List<object>();
            Open(3, before: f => { f.DataChanged += (_, e) => picked.Add(e.Value); f.PrevNextItemChanged += (_, e) => picked.Add(e.Value); });
            // Clone keeps the columns but no rows, so the refresh yields 0 rows.
            load = () => table.Clone();
            Click("btnRefresh");
            WaitFor(() => view.DataRowCount == 0);
            Assert.False(Find<Button>("btnSelect").Enabled);
            // With no rows, Select, GoNext and GoPrev raise no event and the dialog stays open.
            Click("btnSelect");
            form.GoNext();
            form.GoPrev();
            Assert.Empty(picked);
            Assert.True(form.Visible);

            // The load fails on a worker thread: the dialog stays open with the rows it had and its
            // loading panel off (under Mono the async handler's exception reaches no handler).
            load = () => throw new InvalidOperationException("database gone");
            Click("btnRefresh");
            Pump();
            Assert.True(form.Visible);
            Assert.Equal(0, view.DataRowCount);
            Assert.False(view.LoadingPanelVisible);
        }

        /// <summary>
        /// Serves as both locator and browser for every entity type, recording "enter" for browse
        /// mode and each id loaded.
        /// </summary>
        private class RecordingBrowser : EntityBrowserLocatorServiceBase, IEntityBrowser
        {
            public readonly List<object> Calls = new List<object>();
            public override IEntityBrowser GetEntityBrowser(SearchContext entityType) => this;
            public void EnterEntityBrowseMode(IPrevNextEntitySelector selector, bool bringBrowserToFront) => Calls.Add("enter");
            public void ExitEntityBrowseMode(IPrevNextEntitySelector selector) { }
            public void LoadBrowseData(object entityId) { Calls.Add(entityId); }
        }
    }
}
