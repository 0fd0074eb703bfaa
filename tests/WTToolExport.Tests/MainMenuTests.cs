/*
 * Drives MainMenuForm and the program's Main against the real database, recording what the window
 * asks of the search and which parameters reach the CAM program. Show builds the form for a given
 * mode string, and Type fills a text box and clicks its button. Each test then reads the CAM log,
 * Environment.ExitCode and whether the form was disposed. Main is reached through reflection, and
 * its static Cfg is replaced before each run. Message boxes are redirected into the messages list,
 * so refusals are checked by their text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalviDex.Base;
using GalviDex.Base.UI.Search;
using GalviDex.Platform.Search;
using GalviDex.WTToolExport;
using Xunit;

namespace WTToolExport.Tests
{
    /// <summary>
    /// The main window and Main as the program runs them: the real database accessor on the
    /// sample database, the real launcher with the CAM stand-in, a search accessor that records
    /// what it was asked to open and may pick a row.
    /// </summary>
    public class MainMenuTests : IDisposable
    {
        /// <summary>
        /// Two directories above the test assembly, where the stubs folder is looked up.
        /// </summary>
        private static readonly string Repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(MainMenuTests).Assembly.Location), "../.."));
        private static readonly string CamStandIn = Path.Combine(Repo, "stubs/cam-interface.sh");
        /// <summary>
        /// Each test instance gets its own empty temporary file. The tests expect the program at
        /// CamStandIn to write its parameters there, so the file stays empty when nothing is
        /// launched.
        /// </summary>
        private readonly string camLog = Path.GetTempFileName();
        private readonly List<string> messages = new List<string>();

        public MainMenuTests()
        {
            // Reading Shared makes the sample database exist before any form queries it.
            var _ = TestDatabase.Shared;
            Environment.SetEnvironmentVariable("CAM_INTERFACE_LOG", camLog);
            // Every message box answers OK without being shown, and its text is kept for
            // assertions.
            WTForms.MessageBoxShow = (text, caption, buttons, icon) => { messages.Add(text); return DialogResult.OK; };
            // The exit code is process-wide, so it is reset here and in Dispose to keep one test's
            // value from reaching the next.
            Environment.ExitCode = 0;
        }

        public void Dispose()
        {
            WTForms.MessageBoxShow = MessageBox.Show;
            Environment.ExitCode = 0;
        }

        private class RecordingSearch : ISearchFormAccessor
        {
            /// <summary>
            /// Holds one entry per Open call: the context, the search text and whether a preview
            /// panel was passed.
            /// </summary>
            public readonly List<(SearchContext Context, string Text, bool HasPreview)> Opened = new List<(SearchContext, string, bool)>();
            public object PickedKey;
            private SearchContext current;

            public EntitySearchContext GetEntitySearchContext(SearchContext searchContext) => DXEntitySearchContextProvider.Instance.GetEntitySearchContext(searchContext);

            public void Open(EntitySearchContext context, string searchText, EventHandler<SearchValueEventArgs<object>> dataSelected, IDXSearchPreviewPanel previewPanel)
            {
                current = context.Context;
                Opened.Add((context.Context, searchText, previewPanel != null));
                // With PickedKey set, the pick is reported at once, inside Open, as if the user
                // chose that row. Without it, nothing is selected and the search acts as
                // cancelled.
                if (PickedKey != null)
                    dataSelected(this, new SearchValueEventArgs<object>(PickedKey));
            }

            /// <summary>
            /// Only this object is recognised as a search form, and it returns the context of the
            /// last Open.
            /// </summary>
            public SearchContext? RetrieveSearchContext(object dxSearchForm) => dxSearchForm == this ? current : (SearchContext?)null;
        }

        private class FixedLauncher : ICAMAppLauncher
        {
            public Func<int> Result;
            /// <summary>
            /// Returns Result() without starting any process, so a test chooses the CAM program's
            /// result.
            /// </summary>
            public int Launch(string appPath, string commandLineParams) => Result();
        }

        private static MainMenuForm Show(string modes, ISearchFormAccessor search, ICAMAppLauncher launcher = null, string camPath = null)
        {
            // With launcher null, the tests expect the program at PortAppPath to be run. A camPath
            // argument replaces CamStandIn, as the start-failure test uses.
            var form = new MainMenuForm(null, launcher, search, new WTToolExportConfig { AvailableStartModes = modes, PortAppPath = camPath ?? CamStandIn });
            form.Show();
            // Lets the form's load handling run, which in a one-mode window opens the search.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Searches all nested controls. Single fails the test if the name is missing or appears
        /// twice.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        private static void Type(Form form, string box, string text, string button)
        {
            Find<TextBox>(form, box).Text = text;
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Trimmed so that one call reads as, for example, "/T 42", and no call reads as "".
        /// </summary>
        private string CamCalls => File.ReadAllText(camLog).Trim();

        [Fact]
        public void An_existing_number_is_exported_directly_and_the_window_closes()
        {
            var search = new RecordingSearch();
            var form = Show("TLMD", search);

            // 42 is a tool number in the sample database, so no search is opened.
            Type(form, "txtToolIdent", "42", "btnTool");

            Assert.Equal("/T 42", CamCalls);
            Assert.Equal(0, Environment.ExitCode);
            Assert.True(form.IsDisposed);
            Assert.Empty(search.Opened);
        }

        [Theory]
        [InlineData("txtToolListName", "btnToolList", "7", "/L 7")]
        [InlineData("txtMachine", "btnMachine", "3", "/M 3")]
        [InlineData("txtDuplicate", "btnDuplicates", "42", "/T 42")]
        public void Each_box_exports_its_own_kind(string box, string button, string typed, string expected)
        {
            var form = Show("TLMD", new RecordingSearch());
            Type(form, box, typed, button);
            Assert.Equal(expected, CamCalls);
        }

        [Fact]
        public void Text_that_is_no_such_number_opens_the_search_and_a_cancelled_search_keeps_the_window()
        {
            var search = new RecordingSearch();
            var form = Show("TLMD", search);

            Type(form, "txtToolIdent", "drill", "btnTool");
            Type(form, "txtDuplicate", "77", "btnDuplicates");

            // Neither text is taken directly, so each box opens the search for its own context
            // with the typed text and a preview panel. RecordingSearch picks nothing, so nothing
            // is exported.
            Assert.Equal(new[] { (SearchContext.Tool, "drill", true), (SearchContext.ToolDuplo, "77", true) }, search.Opened);
            Assert.False(form.IsDisposed);
            Assert.Equal("", CamCalls);
            form.Close();
            // Closing the window without an export gives exit code 1.
            Assert.Equal(1, Environment.ExitCode);
        }

        [Fact]
        public void A_picked_duplicate_exports_its_tool()
        {
            // The picked key 503 is expected to be a duplicate of tool 12, so the export names
            // that tool.
            var form = Show("TLMD", new RecordingSearch { PickedKey = 503L });
            Type(form, "txtDuplicate", "", "btnDuplicates");
            Assert.Equal("/T 12", CamCalls);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Only_the_allowed_groups_show_and_the_window_shrinks()
        {
            var all = Show("TLMD", new RecordingSearch());
            var two = Show("LD", new RecordingSearch());

            Assert.False(Find<GroupBox>(two, "gbxTool").Visible || Find<GroupBox>(two, "gbxMachine").Visible);
            Assert.True(Find<GroupBox>(two, "gbxToolList").Visible && Find<GroupBox>(two, "gbxDuplicates").Visible);
            // With Tool and Machine hidden, ToolList moves into the place Tool has in the full
            // window.
            Assert.Equal(Find<GroupBox>(all, "gbxTool").Location, Find<GroupBox>(two, "gbxToolList").Location);
            // Each hidden group takes its width plus 2 pixels off the window. For a group width of
            // 100, the window would lose 2 × 102 = 204.
            Assert.Equal(all.Width - 2 * (Find<GroupBox>(two, "gbxTool").Width + 2), two.Width);
            all.Dispose();
            two.Dispose();
        }

        [Fact]
        public void With_one_mode_its_search_opens_on_load()
        {
            var search = new RecordingSearch();
            Show("M", search).Dispose();
            // With a single mode its search opens at load, with empty text and no preview panel.
            Assert.Equal(new[] { (SearchContext.Machine, "", false) }, search.Opened);
        }

        [Theory]
        [InlineData(5, 105)]
        [InlineData(-3, -103)]
        [InlineData(0, 0)]
        public void The_CAM_programs_result_moves_100_away_from_zero(int result, int exitCode)
        {
            // The result is moved 100 away from zero: 5 becomes 105, -3 becomes -103, and 0 stays
            // 0.
            Type(Show("T", new RecordingSearch(), new FixedLauncher { Result = () => result }), "txtToolIdent", "12", "btnTool");
            Assert.Equal(exitCode, Environment.ExitCode);
        }

        [Fact]
        public void A_CAM_program_that_cant_start_gives_exit_code_2()
        {
            // A CAM path that does not exist gives exit code 2, and no exception reaches the test.
            Type(Show("TL", new RecordingSearch(), camPath: "/nonexistent/cam"), "txtToolIdent", "12", "btnTool");
            Assert.Equal(2, Environment.ExitCode);
        }

        /// <summary>
        /// WTToolExportApp is not visible to the tests, so it is found by name.
        /// </summary>
        private static readonly Type App = typeof(MainMenuForm).Assembly.GetType("GalviDex.WTToolExport.WTToolExportApp");

        /// <summary>
        /// Main as a new process would run it, with a fresh configuration.
        /// </summary>
        private static void RunMain(params string[] args)
        {
            // Cfg is static and would otherwise keep values from the previous run.
            App.GetField("Cfg").SetValue(null, new WTToolExportConfig());
            App.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }

        private static WTToolExportConfig Cfg => (WTToolExportConfig)App.GetField("Cfg").GetValue(null);

        private void WithConfigFile(params string[] lines)
        {
            // Each call uses a new random folder, so a config file from an earlier test is never
            // read.
            WTIO.ApplicationDataRootDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(WTIO.ApplicationDataRootDirectory);
            File.WriteAllLines(Path.Combine(WTIO.ApplicationDataRootDirectory, "OBRETIX-ToolExport.cfg"), lines);
        }

        [Fact]
        public void Main_without_a_mode_refuses_with_message_1()
        {
            WithConfigFile("PortAppPath=" + CamStandIn);
            RunMain();
            // The config file names no start modes, so Main refuses with this text and exit code
            // 2.
            Assert.Equal(new[] { "Search is not available, exiting" }, messages);
            Assert.Equal(2, Environment.ExitCode);
        }

        [Fact]
        public void Main_takes_the_config_file_and_a_switch_overrides_it()
        {
            WithConfigFile("AvailableStartModes=TL", "PortAppPath=");
            RunMain("-m:M");
            // The -m: switch overrides the file's TL. The empty PortAppPath taken from the file is
            // then refused.
            Assert.Equal("M", Cfg.AvailableStartModes);
            Assert.Equal(new[] { "CAM-Interface application is either undefined or does not exist" }, messages);
            Assert.Equal(2, Environment.ExitCode);
        }

        [Fact]
        public void Main_with_both_switches_ignores_the_config_and_closing_the_window_gives_1()
        {
            WithConfigFile("AvailableStartModes=M", "PortAppPath=/elsewhere");
            // Application.Run returns only when its windows close, so every open form is closed on
            // the first idle. The list is copied first because closing a form changes OpenForms.
            EventHandler close = (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); };
            Application.Idle += close;
            try { RunMain("-m:TL", "-p:" + CamStandIn); }
            finally { Application.Idle -= close; }

            Assert.Equal("TL", Cfg.AvailableStartModes);
            Assert.Equal(CamStandIn, Cfg.PortAppPath);
            Assert.Empty(messages);
            // The window closed without an export, which gives 1 as in the form tests. No messages
            // means the file's /elsewhere path was not used.
            Assert.Equal(1, Environment.ExitCode);
        }

        [Fact]
        public void Main_with_a_bad_switch_runs_nothing_and_an_exception_at_start_gives_2()
        {
            // An unknown switch makes Main return before any window or message, leaving the exit
            // code at 0.
            RunMain("-q:1");
            Assert.Equal(0, Environment.ExitCode);
            Assert.Empty(messages);

            var db = TestDatabase.Shared.DatabaseFile;
            // With the database file moved away, starting fails. The finally puts the file back so
            // later tests can use it.
            File.Move(db, db + ".away");
            try { RunMain("-m:T", "-p:" + CamStandIn); }
            finally { File.Move(db + ".away", db); }
            Assert.Single(messages);
            Assert.Equal(2, Environment.ExitCode);
        }
    }
}
