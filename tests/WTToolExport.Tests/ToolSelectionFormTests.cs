/*
 * Tests drive the tool selection dialog the way a caller would, and read and change its private
 * controls through reflection. Each test calls Fresh to reset the stored settings, the shared user
 * selection and the config mode, then calls Open. Open uses Within to queue the test body on a
 * timer, so the body runs inside the blocking ShowDialog loop. Any exception from the body is kept
 * and rethrown once the dialog returns. Nested dialogs are handled the same way: a Within is
 * attached to them before the button that shows them is clicked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.Base.UI.Controls;
using GalviDex.Base.UI.Search;
using GalviDex.Platform;
using GalviDex.WTToolExport;
using Xunit;

namespace WTToolExport.Tests
{
    /// <summary>
    /// The older tool selection dialog as a caller opens it (GetInstance, ShowDialog); each test
    /// acts inside the dialog's modal loop and starts from a fresh dialog and no saved choices.
    /// </summary>
    public class ToolSelectionFormTests
    {
        /// <summary>
        /// The settings type is found by name in the dialog's assembly. Settings returns its static
        /// Default instance, so values written here are the ones the dialog reads.
        /// </summary>
        private static readonly Type SettingsType = typeof(SelectionForm).Assembly.GetType("GalviDex.WTToolExport.Properties.Settings");
        private static object Settings => SettingsType.GetProperty("Default").GetValue(null);

        private static T F<T>(object o, string name)
        {
            // Starts at the runtime type and walks up the base types, because GetField with
            // NonPublic does not return private fields declared on a base class.
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            // Reached only when no type in the chain declares the field.
            throw new MissingFieldException(name);
        }

        private static void Setting(string name, object value) => SettingsType.GetProperty(name).SetValue(Settings, value);
        private static object Setting(string name) => SettingsType.GetProperty(name).GetValue(Settings);

        private static void Fresh(bool valvivia = false)
        {
            // Touches TestDatabase.Shared so it exists before any dialog is built.
            _ = TestDatabase.Shared;
            ToolSelectionForm.GetInstance("").Dispose();
            // Sets every public property of the shared selection to null, which clears choices
            // left by earlier tests.
            foreach (var p in typeof(AppUserSelection).GetProperties())
                p.SetValue(WTSearchFormBase.AppUserSel, null);
            Setting("ToolSelectionForm_AutoFilter", false);
            // A value of -1 means no grid column is restored as sorted.
            Setting("dgvTools_SortedColumnIndex", -1);
            // The mode is reset to false on every Fresh, so the true set by one test does not
            // carry into later tests.
            var app = typeof(SelectionForm).Assembly.GetType("GalviDex.WTToolExport.WTToolExportApp");
            ((WTToolExportConfig)app.GetField("Cfg").GetValue(null)).VALVIVIAMode = valvivia;
        }

        /// <summary>
        /// Shows the dialog modally, runs act inside it, closes it if act did not.
        /// </summary>
        private static ExportSearchResult Open(string initialValue, Action<ToolSelectionForm> act)
        {
            var form = ToolSelectionForm.GetInstance(initialValue);
            Exception error = null;
            // Within must be queued before ShowDialog, because ShowDialog blocks until the form
            // closes. An exception thrown in a timer tick would not reach the test on its own, so
            // it is caught and rethrown after the dialog returns.
            Within(form, () => { try { act(form); } catch (Exception ex) { error = ex; } });
            form.ShowDialog();
            if (error != null)
                throw new Exception("In the dialog: " + error.Message, error);
            // A close by Within or a cancel gives null, and only OK yields the search result.
            return form.DialogResult == DialogResult.OK ? form.SearchResult : null;
        }

        /// <summary>
        /// Runs act once the form is shown (inside its modal loop), then closes it if still open.
        /// </summary>
        private static void Within(Form form, Action act)
        {
            // A WinForms timer ticks on the UI thread, and it keeps ticking until the form becomes
            // visible.
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                if (!form.Visible)
                    return;
                // The timer is disposed before act runs. A nested modal dialog opened by act pumps
                // messages, and a live timer could then run act a second time.
                timer.Dispose();
                act();
                // Closing here makes ShowDialog return when act leaves the form open; after a
                // successful OK the form is already hidden.
                if (form.Visible)
                    form.Close();
            };
            timer.Start();
        }

        /// <summary>
        /// Reads colID from each grid row in its displayed order, so the result reflects sorting
        /// and filtering.
        /// </summary>
        private static int[] Ids(ToolSelectionForm form) =>
            F<WTExportDataGridView>(form, "dgvTools").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["colID"].Value)).ToArray();

        private static void Enter(TextBox box, string text)
        {
            box.Text = text;
            // Setting Text alone does not apply the criterion. Calling the protected OnKeyDown
            // with Enter does, the same as a key press. The box must be an EnterTextBox, or Invoke
            // throws.
            typeof(EnterTextBox).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        [Fact]
        public void A_number_shows_that_tool_and_OK_hands_it_to_the_caller()
        {
            Fresh();
            var result = Open("12", f =>
            {
                Assert.Equal(new[] { 12 }, Ids(f));
                Assert.Equal("12", F<TextBox>(f, "txtID").Text);
                Assert.Contains("1", F<Label>(f, "lbl_Counter").Text);
                F<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal("/T 12", result.ToCommandLineString());
        }

        [Theory]
        [InlineData("drill", new[] { 12 })]
        [InlineData("end%4 teeth", new[] { 42 })]
        [InlineData("999", new int[0])]
        [InlineData("no such tool", new int[0])]
        public void Text_or_an_unknown_number_filters_the_description_and_without_rows_OK_does_nothing(string initial, int[] ids)
        {
            Fresh();
            var result = Open(initial, f =>
            {
                Assert.Equal(initial, F<TextBox>(f, "txtDescript").Text);
                Assert.Equal(ids, Ids(f));
                F<Button>(f, "btnOK").PerformClick();
            });
            // When rows exist, OK hands back the first row's id. When there are none, OK leaves
            // the dialog open, Within closes it, and the result is null.
            Assert.Equal(ids.Length == 0 ? null : (int?)ids[0], result?.StartValue);
        }

        [Fact]
        public void Criteria_boxes_and_check_boxes_filter_the_grid()
        {
            Fresh();
            Open("", f =>
            {
                // Tool 77 is hidden until all stock states are ticked.
                Assert.Equal(new[] { 12, 42 }, Ids(f).OrderBy(i => i));            // state 1 by default
                Enter(F<TextBox>(f, "txtDMC"), ">=12");
                Assert.Equal(new[] { 42 }, Ids(f));
                // Entering an empty string removes the DMC criterion, bringing tool 12 back.
                Enter(F<TextBox>(f, "txtDMC"), "");
                F<CheckBox>(f, "chkAllStates").Checked = true;
                Assert.Equal(new[] { 12, 42, 77 }, Ids(f).OrderBy(i => i));
                F<ComboBox>(f, "cboMachineTypes").SelectedValue = 4;
                Assert.Equal(new[] { 77 }, Ids(f));
                // Each all-box is ticked again before the next filter, so earlier filters do not
                // narrow later results.
                F<CheckBox>(f, "chkAllMachineTypes").Checked = true;
                F<ComboBox>(f, "cboClasses").SelectedValue = 1;
                Assert.Equal(new[] { 12 }, Ids(f));
                F<CheckBox>(f, "chkAllClasses").Checked = true;
                F<CheckBox>(f, "chkPreferredOnly").Checked = true;
                Assert.Equal(new[] { 42 }, Ids(f));
            });
            Fresh(valvivia: true);
            Open("", f => Assert.Equal(new[] { 12, 42, 77 }, Ids(f).OrderBy(i => i)));   // states 1 and 2 count as one
        }

        [Fact]
        public void Class_and_material_class_are_chosen_in_their_dialogs()
        {
            Fresh();
            Open("", f =>
            {
                // Within is attached to the class dialog before btnClassTree is clicked, so its
                // body runs inside that nested modal loop once the dialog is visible.
                var classes = ClassSearch.GetInstance();
                Within(classes, () =>
                {
                    var list = F<ListBox>(classes, "lstClasses");
                    list.SelectedIndex = list.FindStringExact("Taps");
                    F<Button>(classes, "btnOK").PerformClick();
                });
                F<Button>(f, "btnClassTree").PerformClick();
                Assert.Equal(3, F<ComboBox>(f, "cboClasses").SelectedValue);
                // Choosing Taps sets the class combo to 3, and with the default state filter no
                // row is left.
                Assert.Empty(Ids(f));                                           // tap 77 is in state 2

                var materials = MaterialForm.GetInstance(MaterialFormPreviewMode.SelectOnly);
                Within(materials, () =>
                {
                    var grid = F<DataGridView>(materials, "dgvMatClasses");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["DMC"].Value == "N1").Cells["DMC"];
                    F<Button>(materials, "btnOK").PerformClick();
                });
                // Re-ticking all classes drops the Taps filter, so only the material criterion
                // narrows the rows.
                F<CheckBox>(f, "chkAllClasses").Checked = true;
                F<Button>(f, "btnSearchMaterial").PerformClick();
                Assert.Equal("N1", F<TextBox>(f, "txtMatClassDMC").Text);
                Assert.Equal(new[] { 42 }, Ids(f));                             // cut data for aluminium
            });
        }

        [Fact]
        public void A_cancelled_material_dialog_keeps_the_list_of_all_materials()
        {
            Fresh();
            Open("", f =>
            {
                var materials = MaterialForm.GetInstance(MaterialFormPreviewMode.SelectOnly);
                // btnEsc cancels the material dialog, so no material criterion is applied.
                Within(materials, () => F<Button>(materials, "btnEsc").PerformClick());
                F<Button>(f, "btnSearchMaterial").PerformClick();
                Assert.True(F<CheckBox>(f, "chkAllMaterials").Checked);
                Assert.Equal(new[] { 12, 42 }, Ids(f).OrderBy(i => i));
            });
        }

        [Fact]
        public void All_stock_states_can_be_ticked_when_the_config_tracks_tools()
        {
            Fresh();
            Open("", f => Assert.True(F<CheckBox>(f, "chkAllStates").Enabled));   // TrackTools in the tests' App.config
        }

        [Fact]
        public void The_tabs_show_drawing_tool_data_parts_cut_data_and_duplicates_of_the_current_tool()
        {
            Fresh();
            Open("42", f =>
            {
                var tabs = F<TabControl>(f, "tabsToolDetails");
                Assert.NotNull(F<PictureBox>(f, "picToolDrawing").Image);
                // Each tab is selected before its controls are read.
                tabs.SelectedIndex = 1;
                Assert.Equal("16", F<ToolDataPanel>(f, "pnlToolData").Controls[0].Controls["txtD"].Text);
                Assert.Equal(2, F<DataGridView>(f, "dgvToolParts").Rows.Count);
                tabs.SelectedIndex = 2;
                Assert.Equal(2, F<DataGridView>(f, "dgvCutData").Rows.Count);
                tabs.SelectedIndex = 3;
                // ToolDuplosDgvControl holds the duplicates grid, whose rows are read through its
                // dgvDuplos member.
                var duplos = F<GalviDex.Platform.Controls.WTProcess.ToolDuplosDgvControl>(f, "toolDuplos").dgvDuplos;
                Assert.Equal(new[] { 501, 502 }, duplos.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["colID"].Value)).OrderBy(i => i));
                tabs.SelectedIndex = 0;
            });
        }

        [Fact]
        public void Sort_orders_and_auto_filter_are_kept_across_openings()
        {
            Fresh();
            Open("", f =>
            {
                var grid = F<WTExportDataGridView>(f, "dgvTools");
                grid.Sort(grid.Columns["DGVColumn_DMC"], ListSortDirection.Descending);
                F<CheckBox>(f, "chkAutoFilter").Checked = true;
                // The cut data grid is sorted after switching to its tab.
                F<TabControl>(f, "tabsToolDetails").SelectedIndex = 2;
                var cut = F<DataGridView>(f, "dgvCutData");
                cut.Sort(cut.Columns["colVc"], ListSortDirection.Descending);
            });
            // Reload rereads the stored values and drops in-memory changes, so the next two
            // asserts check what was saved.
            SettingsType.GetMethod("Reload").Invoke(Settings, null);
            Assert.Equal(true, Setting("ToolSelectionForm_AutoFilter"));
            Assert.Equal((int)SortOrder.Descending, Setting("dgvCutData_SortOrder"));
            Open("", f =>
            {
                Assert.True(F<CheckBox>(f, "chkAutoFilter").Checked);
                // The saved descending DMC sort puts tool 42 before tool 12.
                Assert.Equal(new[] { 42, 12 }, Ids(f));
                // With auto filter on, setting Text filters at once, without Enter.
                F<TextBox>(f, "txtDescript").Text = "tap";                     // filters as typed
                Assert.Equal(new int[0], Ids(f));
            });
        }
    }
}
