// Stand-in for DevExpress XtraGrid's find panel control (commercial, not available here): a text box
// ("teFind") with Find and Clear buttons, placed by a LayoutControl (findLayoutControl) so that a subclass
// can add rows to it. Only the members this project calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Controls
{
    public class FindControl : UserControl
    {
        protected LayoutControl findLayoutControl;
        private readonly TextBox findText;
        /// <summary>
        /// Typed text is applied after a fixed 300 ms pause in typing. The real find panel waits
        /// OptionsFind.FindDelay instead, which is 1000 ms by default. GridOptionsFind in this stub
        /// has no such setting.
        /// </summary>
        private readonly Timer typingTimer = new Timer { Interval = 300 };
        private bool settingText;

        public FindControl(ColumnView view, object properties)
        {
            View = view;
            findLayoutControl = new LayoutControl { Padding = new Padding(4, 3, 4, 3) };
            findText = new TextBox { Name = "teFind", Width = 200 };
            var findButton = new Button { Name = "btFind", Text = "Find", Width = 60, Height = findText.Height + 2 };
            var clearButton = new Button { Name = "btClear", Text = "Clear", Width = 60, Height = findText.Height + 2 };

            findText.TextChanged += (s, e) => { if (!settingText) { typingTimer.Stop(); typingTimer.Start(); } };
            findText.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; ApplyNow(); }
                else if (e.KeyCode == Keys.Escape) findText.Clear();
            };
            typingTimer.Tick += (s, e) => ApplyNow();
            findButton.Click += (s, e) => ApplyNow();
            clearButton.Click += (s, e) => { findText.Clear(); ApplyNow(); };

            var root = findLayoutControl.Root;
            root.AddItem(new LayoutControlItem { Name = "lciFind", Control = findText, Location = new Point(0, 0), MinSize = new Size(100, findButton.Height) });
            var findItem = new LayoutControlItem { Name = "lciFindButton", Control = findButton, SizeConstraintsType = SizeConstraintsType.Custom, MinSize = findButton.Size, MaxSize = findButton.Size };
            var clearItem = new LayoutControlItem { Name = "lciClearButton", Control = clearButton, SizeConstraintsType = SizeConstraintsType.Custom, MinSize = clearButton.Size, MaxSize = clearButton.Size };
            root.Items.Add(findItem); findItem.Location = new Point(10, 0);
            root.Items.Add(clearItem); clearItem.Location = new Point(20, 0);
            Controls.Add(findLayoutControl);
            Height = findLayoutControl.PreferredLayoutHeight + findLayoutControl.Padding.Vertical;
        }

        public ColumnView View { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        internal void SetText(string text)
        {
            settingText = true;
            try { findText.Text = text ?? ""; }
            finally { settingText = false; }
        }

        private void ApplyNow()
        {
            typingTimer.Stop();
            View?.ApplyFindText(findText.Text);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int h = findLayoutControl.PreferredLayoutHeight + findLayoutControl.Padding.Vertical;
            if (Height != h) Height = h;
            findLayoutControl.SetBounds(0, 0, ClientSize.Width, h);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!Appearance.BackColor.IsEmpty) BackColor = findLayoutControl.BackColor = Appearance.BackColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) typingTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
