// Stand-in for DevExpress XtraEditors (commercial, not available here): XtraForm, PanelControl,
// GroupControl, LabelControl, ButtonEdit, ComboBoxEdit and repository items on plain WinForms controls.
// Only the members this project calls; appearance settings are plain property bags.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Skins.XtraForm;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>Process-wide editor settings; the find panel reads FindPanelParserKind (Or/And of the words).</summary>
    public static class WindowsFormsSettings
    {
        public static DefaultBoolean UseAdvancedFilterEditorControl { get; set; }
        public static FindPanelParserKind FindPanelParserKind { get; set; } = FindPanelParserKind.Or;
    }

    public class FormIconOptions
    {
        public bool ShowIcon { get; set; } = true;
        public Image Image { get; set; }
    }

    /// <summary>A Form with a look-and-feel bag and a title-bar painter object (created by CreateFormBorderPainter).</summary>
    public class XtraForm : Form
    {
        private FormPainter formPainter;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormIconOptions IconOptions { get; } = new FormIconOptions();

        public FormPainter FormPainter => formPainter ?? (formPainter = CreateFormBorderPainter());

        protected virtual FormPainter CreateFormBorderPainter() => new FormPainter(this, LookAndFeel);

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _ = FormPainter;
        }

        /// <summary>
        /// A modal dialog that hides itself while cancelling its closing ends on .NET; Mono's
        /// dialog loop would go on with the hidden window, so here the closing goes through.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel && Modal && !Visible)
                e.Cancel = false;
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle = BorderStyles.Default;
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            // Until this setter runs, the panel keeps the WinForms default of no border though the
            // property reads Default; after it, every value but NoBorder gives one flat single
            // line, where DevExpress draws the look-and-feel border of each style.
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        /// <summary>
        /// Appearance.BackColor is copied only here, so a later change to it has no effect, while
        /// DevExpress paints with the appearance's current value.
        /// </summary>
        public void EndInit() { if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor; }
    }

    /// <summary>A panel with an optional caption line at its top.</summary>
    public class GroupControl : PanelControl
    {
        private bool showCaption = true;
        public GroupControl() { base.BorderStyle = BorderStyles.Simple; }
        public bool ShowCaption { get => showCaption; set { showCaption = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The caption is drawn over the client area without reserving space, so a child docked
            // at the top covers it; a DevExpress GroupControl places its children below the
            // caption.
            if (showCaption) TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 2), ForeColor);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }

    public class LabelControl : Label
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public ImageAlignToText ImageAlignToText { get; set; }

        public LabelControl() { AutoSize = true; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (Appearance.Font != null) Font = Appearance.Font;
            if (ImageOptions.Image != null) { Image = ImageOptions.Image; ImageAlign = ContentAlignment.MiddleLeft; TextAlign = ContentAlignment.MiddleRight; }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!AppearanceHovered.BackColor.IsEmpty) BackColor = AppearanceHovered.BackColor;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!AppearanceHovered.BackColor.IsEmpty) BackColor = Appearance.BackColor.IsEmpty ? SystemColors.Control : Appearance.BackColor;
        }
    }

    /// <summary>A text box with the buttons of Properties.Buttons at its right; a button click raises Properties.ButtonClick.</summary>
    public class ButtonEdit : UserControl
    {
        private readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        private readonly FlowLayoutPanel buttonsPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };

        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }

        internal ButtonEdit(RepositoryItemButtonEdit properties)
        {
            Properties = properties;
            Height = 20;
            Controls.Add(textBox);
            Controls.Add(buttonsPanel);
            textBox.KeyDown += (s, e) => { OnKeyDown(e); Properties.RaiseKeyDown(this, e); };
            textBox.TextChanged += (s, e) => OnTextChanged(e);
            Properties.ButtonsChanged += (s, e) => BuildButtons();
            BuildButtons();
        }

        public RepositoryItemButtonEdit Properties { get; }

        [Browsable(true)]
        public override string Text { get => textBox.Text; set => textBox.Text = value; }

        public object EditValue { get => textBox.Text; set => textBox.Text = value?.ToString() ?? ""; }

        private void BuildButtons()
        {
            buttonsPanel.Controls.Clear();
            foreach (var b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                // Buttons always sit at the right and are 26 pixels wide: IsLeft, Width, the glyph
                // of Kind, Shortcut and ToolTip are ignored here, all of which DevExpress honours.
                var button = new Button { Text = b.DisplayText, Enabled = b.Enabled, Width = 26, Height = Math.Max(18, Height), Margin = Padding.Empty, Image = b.ImageOptions?.Image, Tag = b };
                button.Click += (s, e) => Properties.RaiseButtonClick(this, new ButtonPressedEventArgs((EditorButton)((Control)s).Tag));
                buttonsPanel.Controls.Add(button);
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); textBox.Focus(); }
    }

    /// <summary>
    /// A drop-down list. DrawItem lets the handler change the font style of an item; SelectedValueChanged
    /// is raised when the user chooses an item.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        public new event ListBoxDrawItemEventHandler DrawItem;
        public new event EventHandler SelectedValueChanged;

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            var item = Items[e.Index];
            var args = new ListBoxDrawItemEventArgs(item, e.Index, e.Bounds, new AppearanceObject { Font = Font });
            DrawItem?.Invoke(this, args);
            e.DrawBackground();
            using (var font = new Font(Font, Font.Style | args.Appearance.FontStyleDelta))
                TextRenderer.DrawText(e.Graphics, Convert.ToString(item), font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
        }
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(object item, int index, Rectangle bounds, AppearanceObject appearance)
        {
            Item = item; Index = index; Bounds = bounds; Appearance = appearance;
        }
        public object Item { get; }
        public int Index { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Ellipsis, Delete, Undo, Redo, Search, Clear, DropDown, Combo }

    public class EditorButtonImageOptions : ImageOptions { }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
        {
            // The appearance arguments, superTip and toolTipAnchor are dropped; DevExpress keeps
            // them on the button.
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageOptions = imageOptions; Shortcut = shortcut; ToolTip = toolTip; Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public KeyShortcut Shortcut { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }

        /// <summary>The caption, or the arrow of Left (the only kind used).</summary>
        internal string DisplayText => !string.IsNullOrEmpty(Caption) ? Caption : "\u25C4";
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class EditorButtonCollection : List<EditorButton>
    {
        internal event EventHandler Changed;
        /// <summary>
        /// Only Add and AddRange raise Changed; Remove, Insert, Clear, setting an item or changing
        /// a button's own properties do not, so a ButtonEdit keeps its old buttons, whereas
        /// DevExpress updates the editor on such changes.
        /// </summary>
        public new void Add(EditorButton button) { base.Add(button); Changed?.Invoke(this, EventArgs.Empty); }
        public new void AddRange(IEnumerable<EditorButton> buttons) { base.AddRange(buttons); Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings shared by the editors created from it (in a bar edit item).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool UseReadOnlyAppearance { get; set; } = true;
        public event KeyEventHandler KeyDown;
        internal void RaiseKeyDown(object editor, KeyEventArgs e) => KeyDown?.Invoke(editor, e);
        public void BeginInit() { }
        public void EndInit() { }
        internal virtual Control CreateEditor() => new TextBox();
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => ButtonsChanged?.Invoke(this, e); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        /// <summary>
        /// ButtonsStyle is stored but never read; DevExpress draws the buttons in that style.
        /// </summary>
        public BorderStyles ButtonsStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        internal event EventHandler ButtonsChanged;
        internal void RaiseButtonClick(object editor, ButtonPressedEventArgs e) => ButtonClick?.Invoke(editor, e);
        internal override Control CreateEditor() => new ButtonEdit(this);
    }
}
