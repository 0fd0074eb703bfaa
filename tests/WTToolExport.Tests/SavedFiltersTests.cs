/*
 * Opens the Job search dialog over a fixed three-row table and checks its saved-filter accordion
 * against the filters stored in the database. It covers which group each filter lands in, which
 * filter applies at open, and how clicks, the context button's popup, drags and column resizes
 * change the grid and the stored rows. The constructor removes every Job filter, so each test sees
 * only what it adds with Insert. Mouse and key input reach the controls by invoking their
 * protected On… methods through reflection, with Pump called between actions and assertions. The
 * messages list and the answer field let a test read and answer confirmation boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DXSearch;
using GalviDex.Base;
using GalviDex.Base.UI.Search;
using Xunit;
using static WTToolExport.Tests.SearchDialogTesting;

namespace WTToolExport.Tests
{
    /// <summary>The saved filters of the search dialog: the Default, Public and Private accordion.</summary>
    public class SavedFiltersTests : IDisposable
    {
        private const SearchContext Ctx = SearchContext.Job;
        private readonly List<string> messages = new List<string>();
        private DialogResult answer = DialogResult.OK;
        private DXSearchForm form;

        public SavedFiltersTests()
        {
            SearchDialogTesting.SetUp();
            SearchFilter.GetNextPosition();
            var all = new WTDataBoundList<SearchFilter>();
            all.Load();
            // Deletes every stored Job filter, including any that earlier tests left, so the
            // groups start empty. Filters of other contexts are kept.
            all.Where(f => f.Context == Ctx).ToList().ForEach(f => f.DBDelete());
            // Confirmation boxes return whatever answer holds at that moment, which is OK unless
            // the test changes it.
            WTForms.MessageBoxShow = (text, caption, buttons, icon) => { messages.Add(text); return answer; };
        }

        public void Dispose()
        {
            WTForms.MessageBoxShow = MessageBox.Show;
            Close();
        }

        [Fact]
        public void Lists_the_users_filters_by_group_applies_one_and_saves_a_change()
        {
            Insert("Defaults", 5, Layout("[Nr] > 1"), f => f.IsDefault = true);
            Insert("Shared", 3, Layout(""), f => f.IsPublic = true);
            var mine = Insert("Mine", 4, Layout("[Nr] = {WTUserId}"));
            Insert("Mine first", 2, Layout("[Nr] < 3"));
            // The filter owned by user 2 and the Commission filter must appear in no group.
            Insert("Someone else's", 1, Layout(""), f => f.AppUserId = 2);
            Insert("Other context", 0, Layout(""), f => f.Context = SearchContext.Commission);

            Open(new DxFiltersMenuPermissions(true, true));
            Assert.Equal(new[] { "Defaults" }, Group("Default").Elements.Select(e => e.Text));
            Assert.Equal(new[] { "Shared" }, Group("Public").Elements.Select(e => e.Text));
            // Private filters are listed by position: Mine first (2) comes before Mine (4).
            Assert.Equal(new[] { "Mine first", "Mine" }, Group("Private").Elements.Select(e => e.Text));
            // No layout file yet: the filter with the lowest position applies.
            Assert.StartsWith("Mine first (", View.ViewCaption);
            // [Nr] < 3 keeps Mill and Lathe out of the three rows.
            Assert.Equal(2, View.DataRowCount);

            // The macro is replaced by the user's number (1).
            Click(Element(mine.Id));
            Assert.StartsWith("Mine (", View.ViewCaption);
            // {WTUserId} became 1, so [Nr] = 1 leaves only Mill.
            Assert.Equal(new object[] { 1 }, Rows("Nr"));
            // A freshly applied filter has nothing to save.
            Assert.False(SaveButton.Enabled);

            var saveColour = SaveButton.BackColor;
            Resize("Name", 150);
            Pump();
            // The grid change marks the pressed element bold italic, enables Save and changes its
            // colour until the change is saved.
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, Element(mine.Id).Appearance.Pressed.FontStyleDelta);
            Assert.True(SaveButton.Enabled);
            Assert.NotEqual(saveColour, SaveButton.BackColor);
            SaveButton.PerformClick();
            Pump();
            // Saving writes the new Name width into the stored XmlInfo.
            Assert.Contains("Width=\"150\"", Stored(mine.Id).XmlInfo);
            Assert.NotEqual(FontStyle.Bold | FontStyle.Italic, Element(mine.Id).Appearance.Pressed.FontStyleDelta);
            Assert.Equal(saveColour, SaveButton.BackColor);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Add_creates_a_new_private_filter_from_the_grid_at_the_next_position(bool plusOnPrivate)
        {
            Insert("Mine", 0, Layout("[Nr] > 1"));
            Open(new DxFiltersMenuPermissions(true, true));
            // Read before adding, because the test expects the new filter to take exactly this
            // position.
            var next = SearchFilter.GetNextPosition();
            var before = Group("Private").Elements.Count;

            // Both ways of adding are tested: the plus button on the Private group row and the Add
            // filter element of the accordion.
            if (plusOnPrivate) ContextButton(Group("Private")).PerformClick();
            else Click(Accordion.Elements.First(e => e.Name == "accordionElementAddFilter"));
            Pump();

            var added = Group("Private").Elements.Last();
            Assert.Equal(before + 1, Group("Private").Elements.Count);
            Assert.Equal("New filter", added.Text);
            // The element's Tag holds the filter id as a boxed int.
            var stored = Stored((int)added.Tag);
            Assert.Equal(next, SearchFilter.GetFiltersForCurrentWTUser().Single(f => f.Id == stored.Id).Position);
            // The new filter copies the grid's current layout, with its filter text stored
            // XML-escaped.
            Assert.Contains("[Nr] &gt; 1", stored.XmlInfo);
            Assert.True(stored.IsPrivate);
        }

        [Fact]
        public void The_popup_renames_and_deletes_after_confirmation()
        {
            var mine = Insert("Mine", 0, Layout(""));
            Open(new DxFiltersMenuPermissions(true, true));
            Click(Element(mine.Id));

            var menu = OpenPopup(Element(mine.Id));
            // The popup's first hosted control contains a text box showing the current caption.
            var caption = AllControls(menu.Items.OfType<ToolStripControlHost>().First().Control).OfType<TextBox>().First();
            Assert.Equal("Mine", caption.Text);
            caption.Text = "Renamed";
            // Enter commits the new caption to the database, the accordion element and the grid
            // caption.
            Invoke(caption, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Pump();
            Assert.Equal("Renamed", Stored(mine.Id).Caption);
            Assert.Equal("Renamed", Element(mine.Id).Text);
            Assert.StartsWith("Renamed (", View.ViewCaption);

            answer = DialogResult.Cancel;
            // With Cancel as the answer, Delete asks once and leaves the filter stored.
            OpenPopup(Element(mine.Id)).Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Delete").PerformClick();
            Assert.Equal(new[] { "Are you sure?" }, messages);
            Assert.NotNull(Stored(mine.Id));
            answer = DialogResult.OK;
            OpenPopup(Element(mine.Id)).Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Delete").PerformClick();
            Pump();
            Assert.Null(Stored(mine.Id));
            // Deleting the only private filter leaves the Private group empty.
            Assert.Empty(Group("Private").Elements);

        }

        [Fact]
        public void Dragging_moves_a_filter_to_the_group_and_renumbers_it()
        {
            var shared = Insert("Shared", 0, Layout(""), f => f.IsPublic = true);
            var mine = Insert("Mine", 1, Layout(""));
            Open(new DxFiltersMenuPermissions(true, true));

            // Dropping Mine on Shared moves it into Public, ahead of Shared, and makes it public.
            Drag(Element(mine.Id), Element(shared.Id));
            Assert.Equal(new[] { "Mine", "Shared" }, Group("Public").Elements.Select(e => e.Text));
            Assert.True(Stored(mine.Id).IsPublic);
            var positions = SearchFilter.GetFiltersForCurrentWTUser().ToDictionary(f => f.Id, f => f.Position);
            // The test expects the target group's filters to be renumbered from 100000 in their
            // new order.
            Assert.Equal(new[] { 100000, 100001 }, new[] { positions[mine.Id], positions[shared.Id] });

            Drag(Element(mine.Id), Group("Default"));
            Assert.True(Stored(mine.Id).IsDefault);
            // Becoming default leaves Context reading back as Job.
            Assert.Equal(Ctx, Stored(mine.Id).Context);
        }

        [Fact]
        public void Without_the_right_a_default_filter_is_not_changed()
        {
            var def = Insert("Defaults", 0, Layout(""), f => f.IsDefault = true);
            var mine = Insert("Mine", 1, Layout(""));
            Open(new DxFiltersMenuPermissions(false, false));

            // Without the right to change defaults, the default filter's context button is
            // disabled.
            Assert.False(ContextButton(Element(def.Id)).Enabled);
            Drag(Element(mine.Id), Group("Default"));
            // The drop onto Default is refused, so Mine stays private.
            Assert.Equal(new[] { "Mine" }, Group("Private").Elements.Select(e => e.Text));
            Assert.True(Stored(mine.Id).IsPrivate);

            Click(Element(def.Id));
            Resize("Name", 150);
            Pump();
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, Element(def.Id).Appearance.Pressed.FontStyleDelta);
            // The default filter is still marked as changed, but Save stays disabled and the
            // stored layout keeps its old width.
            Assert.False(SaveButton.Enabled);
            Assert.DoesNotContain("Width=\"150\"", Stored(def.Id).XmlInfo);
        }

        [Fact]
        public void The_last_used_layout_is_saved_on_close_and_restored_at_the_next_open()
        {
            Insert("Mine", 0, Layout("[Nr] > 1"));
            Open(new DxFiltersMenuPermissions(true, true));
            View.ActiveFilterString = "[Nr] = 3";
            // Closing with a filter typed into the grid is expected to write Job_gridLayout.xml in
            // LocalAppDataDirectory.
            Close();
            Assert.True(File.Exists(Path.Combine(WTIO.LocalAppDataDirectory, "Job_gridLayout.xml")));

            Open(new DxFiltersMenuPermissions(true, true));
            // At the next open that file is used before any stored filter, and its [Nr] = 3 leaves
            // only Drill.
            Assert.StartsWith(" Last used filter (", View.ViewCaption);
            Assert.Equal(new object[] { 3 }, Rows("Nr"));
        }

        [Fact]
        public void A_failed_load_is_reported_once_and_leaves_the_groups_empty()
        {
            Insert("Mine", 0, Layout(""));
            // With no data provider, loading the filters fails.
            WTDataProvider.WTDP = null;
            try
            {
                // The usual wait for rows and a filter caption would not end when loading fails,
                // so this waits for the error message instead.
                Open(new DxFiltersMenuPermissions(true, true), () => messages.Count > 0);
            }
            finally
            {
                TestDatabase.Shared.ToString();
            }

            Pump();
            Assert.Single(messages);
            Assert.StartsWith("Error happened when loading DXSearch filters!", messages[0]);
            Assert.Empty(Group("Private").Elements);
            // The grid still shows all three rows with no filter applied.
            Assert.Equal(3, View.DataRowCount);
        }

        /// <summary>
        /// Builds a grid layout with the given filter and two columns, Nr (width 40) and Name
        /// (width 80). SecurityElement.Escape turns "[Nr] &gt; 1" into "[Nr] &amp;gt; 1", which is
        /// what the Add test looks for.
        /// </summary>
        private static string Layout(string filter) =>
            $"<GridViewLayout><property name=\"ActiveFilterString\">{System.Security.SecurityElement.Escape(filter)}</property><property name=\"FindFilterText\"></property><Columns>" +
            "<Column FieldName=\"Nr\" Name=\"colNr\" Visible=\"true\" VisibleIndex=\"0\" Width=\"40\" SortIndex=\"-1\" SortOrder=\"None\" GroupIndex=\"-1\" />" +
            "<Column FieldName=\"Name\" Name=\"colName\" Visible=\"true\" VisibleIndex=\"1\" Width=\"80\" SortIndex=\"-1\" SortOrder=\"None\" GroupIndex=\"-1\" /></Columns></GridViewLayout>";

        private static SearchFilter Insert(string caption, int position, string xml, Action<SearchFilter> change = null)
        {
            var filter = SearchFilter.GetNewFilter(SearchCommand.GetEmptyCommand(), Ctx, position, xml);
            filter.Caption = caption;
            // change runs before DBInsert, so flags such as IsDefault or AppUserId are in the row
            // when it is written.
            change?.Invoke(filter);
            filter.DBInsert();
            return filter;
        }

        private static SearchFilter Stored(int id)
        {
            // Reloads all filters from the database on each call, so a test sees what is stored
            // and not the objects it holds.
            var all = new WTDataBoundList<SearchFilter>();
            all.Load();
            // Returns null once the id is deleted, which the delete test relies on.
            return all.SingleOrDefault(f => f.Id == id);
        }

        private void Open(DxFiltersMenuPermissions permissions, Func<bool> ready = null)
        {
            var table = new DataTable();
            table.Columns.Add("Nr", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Rows.Add(1, "Mill");
            table.Rows.Add(2, "Lathe");
            table.Rows.Add(3, "Drill");
            // The provider ignores its arguments and always returns the same three rows: 1 Mill, 2
            // Lathe, 3 Drill.
            var context = new EntitySearchContext(Ctx, "Nr", new DataSourceProvider((_, __) => table), new ReportTreeLocation("Jobs"),
                "Nr", new IdsToPrintIdsMapper(), SearchContext.NONE, new DataSourceContext("Jobs"), new CustomColumnFormats());
            form = (DXSearchForm)DxSearchFactory.GetDxSearch(context, permissions);
            form.DisplayThis(null);
            // Waits until the grid has rows and a filter has been applied, unless the test passes
            // its own condition.
            WaitFor(ready ?? (() => View.RowCount > 0 && !View.ViewCaption.StartsWith("No filter")));
            Pump();
        }

        private void Close() => SearchDialogTesting.Close(ref form);

        private GridView View => (GridView)AllControls(form).OfType<GridControl>().Single().MainView;
        private Button SaveButton => (Button)form.Controls.Find("btnSave", true).Single();
        private AccordionControl Accordion => AllControls(form).OfType<AccordionControl>().Single();
        private AccordionControlElement Group(string name) => Accordion.Elements.First(e => e.Name == "accordionElement" + name);
        /// <summary>
        /// id.Equals(object) compares by value, so the boxed int in Tag matches, and elements with
        /// any other Tag are skipped.
        /// </summary>
        private AccordionControlElement Element(int id) => Accordion.Elements.SelectMany(g => g.Elements).First(e => id.Equals(e.Tag));
        /// <summary>
        /// Each accordion element is shown by a Label whose Tag is that element.
        /// </summary>
        private Label Row(AccordionControlElement e) => AllControls(Accordion).OfType<Label>().First(l => l.Tag == e);
        /// <summary>
        /// The context button is the first Button next to that Label.
        /// </summary>
        private Button ContextButton(AccordionControlElement e) => Row(e).Parent.Controls.OfType<Button>().First();
        /// <summary>
        /// Reads only the data rows that remain after filtering.
        /// </summary>
        private object[] Rows(string field) => Enumerable.Range(0, View.DataRowCount).Select(i => View.GetRowCellValue(i, field)).ToArray();

        private void Resize(string field, int width)
        {
            // The column is found through its Tag, which links it to the grid column with that
            // field name. The tests expect setting its width to count as a layout change.
            AllControls(form).OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>()
                .Single(c => (c.Tag as DevExpress.XtraGrid.Columns.GridColumn)?.FieldName == field).Width = width;
            Pump();
        }

        private void Click(AccordionControlElement element)
        {
            var row = Row(element);
            // OnMouseDown and OnMouseUp are protected, so they are invoked through reflection at
            // point (5, 5) inside the label.
            Invoke(row, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Invoke(row, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Pump();
        }

        private void Drag(AccordionControlElement element, AccordionControlElement target)
        {
            var row = Row(element);
            // The target's point (5, 5) is mapped into the dragged label's coordinates, so the
            // move and the release land on the target.
            var to = row.PointToClient(Row(target).PointToScreen(new Point(5, 5)));
            Invoke(row, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Invoke(row, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            Invoke(row, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            Pump();
        }

        private ContextMenuStrip OpenPopup(AccordionControlElement element)
        {
            ContextButton(element).PerformClick();
            Pump();
            // Both fields are private: the form's filterItemPopupMenu, then that object's menu.
            var popup = typeof(DXSearchForm).GetField("filterItemPopupMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            return (ContextMenuStrip)popup.GetType().GetField("menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(popup);
        }

        private static void Invoke(Control control, string method, EventArgs args) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });

        private static IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
    }
}
