// Stand-in for DevExpress XtraBars.Navigation AccordionControl (commercial, not available here): a panel
// listing group headers and their item elements as rows with context buttons; item rows can be selected
// and dragged onto another group. Only the members this project calls; appearance settings are plain
// property bags (the selected row uses its element's Pressed font style and fore colour).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public enum ElementStyle { Group, Item }
    public enum AccordionControlState { Normal, Minimized }
    public enum ExpandElementMode { Single, Multiple }
    public enum ActiveGroupDisplayMode { GroupHeaderAndContent, OnlyGroupContent }
    public enum ScrollBarMode { Default, Fluent, Touch, Hidden, Auto }
    public enum AccordionControlViewType { Standard, HamburgerMenu }
    public enum HeaderElementType { ContextButtons, Text, Image, HeaderControl }
    public enum HeaderElementAlignment { Left, Right }

    public class HeaderElementInfo
    {
        public HeaderElementInfo(HeaderElementType type) : this(type, HeaderElementAlignment.Left) { }
        public HeaderElementInfo(HeaderElementType type, HeaderElementAlignment alignment) { Type = type; Alignment = alignment; }
        public HeaderElementType Type { get; }
        public HeaderElementAlignment Alignment { get; }
    }

    public class ContextButtonAlignmentOptions
    {
        public ContextItemPanel Panel { get; set; }
        public ContextItemPosition Position { get; set; }
    }

    public class ContextButtonImageOptionsCollection
    {
        public ImageOptions ItemNormal { get; internal set; } = new ImageOptions();
    }

    /// <summary>A small button at the right of an element's row; a click raises the control's ContextButtonClick.</summary>
    public class AccordionContextButton
    {
        public AccordionContextButton() { ImageOptions = ImageOptionsCollection.ItemNormal; }
        public ContextButtonAlignmentOptions AlignmentOptions { get; private set; } = new ContextButtonAlignmentOptions();
        public ContextAnimationType AnimationType { get; set; }
        public AppearanceObject AppearanceHover { get; private set; } = new AppearanceObject();
        public AppearanceObject AppearanceNormal { get; private set; } = new AppearanceObject();
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Padding Padding { get; set; }
        public ContextItemVisibility Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public ContextButtonImageOptionsCollection ImageOptionsCollection { get; private set; } = new ContextButtonImageOptionsCollection();
        public ImageOptions ImageOptions { get; private set; }

        public object Clone()
        {
            var copy = (AccordionContextButton)MemberwiseClone();
            copy.AppearanceHover = new AppearanceObject(AppearanceHover);
            copy.AppearanceNormal = new AppearanceObject(AppearanceNormal);
            copy.AlignmentOptions = new ContextButtonAlignmentOptions { Panel = AlignmentOptions.Panel, Position = AlignmentOptions.Position };
            copy.ImageOptionsCollection = new ContextButtonImageOptionsCollection();
            copy.ImageOptionsCollection.ItemNormal = new ImageOptions { Image = ImageOptions.Image, ImageIndex = ImageOptions.ImageIndex };
            copy.ImageOptions = copy.ImageOptionsCollection.ItemNormal;
            return copy;
        }
    }

    public class ElementAppearances : StateAppearances
    {
        internal event EventHandler Changed;
        public ElementAppearances()
        {
            foreach (var a in new[] { Normal, Hovered, Pressed, Disabled }) a.Changed += (s, e) => Changed?.Invoke(this, e);
        }
    }

    public class AccordionControlElementCollection : Collection<AccordionControlElement>
    {
        private readonly AccordionControlElement ownerElement;
        private readonly AccordionControl ownerControl;
        internal AccordionControlElementCollection(AccordionControlElement owner) { ownerElement = owner; }
        internal AccordionControlElementCollection(AccordionControl owner) { ownerControl = owner; }

        public void AddRange(AccordionControlElement[] elements) { foreach (var e in elements) Add(e); }

        private AccordionControl Control => ownerControl ?? ownerElement?.AccordionControl;

        protected override void InsertItem(int index, AccordionControlElement item)
        {
            base.InsertItem(index, item);
            item.OwnerElement = ownerElement;
            item.RootOwner = ownerControl;
            Control?.Rebuild();
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.OwnerElement = null;
            item.RootOwner = null;
            Control?.Rebuild();
        }
    }

    public class AccordionControlElement : Component
    {
        private string text = "";
        private bool visible = true, expanded;
        private ElementStyle style = ElementStyle.Group;

        public AccordionControlElement()
        {
            Elements = new AccordionControlElementCollection(this);
            Appearance.Changed += (s, e) => AccordionControl?.Rebuild();
        }

        public AccordionControlElementCollection Elements { get; }
        public AccordionControlElement OwnerElement { get; internal set; }
        internal AccordionControl RootOwner { get; set; }
        internal AccordionControl AccordionControl => RootOwner ?? OwnerElement?.AccordionControl;

        public string Name { get; set; }
        public object Tag { get; set; }
        public string Text { get => text; set { text = value ?? ""; AccordionControl?.Rebuild(); } }
        public bool Visible { get => visible; set { visible = value; AccordionControl?.Rebuild(); } }
        public bool Expanded { get => expanded; set { expanded = value; AccordionControl?.Rebuild(); } }
        public ElementStyle Style { get => style; set { style = value; AccordionControl?.Rebuild(); } }
        public ElementAppearances Appearance { get; } = new ElementAppearances();
        public List<AccordionContextButton> ContextButtons { get; } = new List<AccordionContextButton>();
        public List<HeaderElementInfo> HeaderTemplate { get; } = new List<HeaderElementInfo>();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public AccordionContentContainer ContentContainer { get; set; }

        /// <summary>Raised on the element after it was dropped into another group (sender is the element).</summary>
        public event EventHandler DragDrop;
        internal void RaiseDragDrop() => DragDrop?.Invoke(this, EventArgs.Empty);

        public override string ToString() => text;
    }

    /// <summary>A thin line between root elements.</summary>
    public class AccordionControlSeparator : AccordionControlElement { }

    /// <summary>Content panel of an element; element contents are not shown by the stand-in, so it stays hidden.</summary>
    public class AccordionContentContainer : Panel
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class AccordionAppearances
    {
        public AppearanceObject AccordionControl { get; } = new AppearanceObject();
        public StateAppearances Group { get; } = new StateAppearances();
        public StateAppearances Item { get; } = new StateAppearances();
        public StateAppearances ItemWithContainer { get; } = new StateAppearances();
        public AppearanceObject Hint { get; } = new AppearanceObject();
    }

    public class AccordionOptionsMinimizing
    {
        private AccordionControlState state;
        internal Action Changed;
        /// <summary>
        /// Setting Minimized here only raises StateChanged, and the control keeps its width and
        /// rows. DevExpress collapses a minimized accordion to a narrow strip that shows only
        /// element images.
        /// </summary>
        public AccordionControlState State { get => state; set { if (state == value) return; state = value; Changed?.Invoke(); } }
    }

    public class AccordionOptionsFooter
    {
        public ActiveGroupDisplayMode ActiveGroupDisplayMode { get; set; }
    }

    public class ElementClickEventArgs : EventArgs
    {
        public ElementClickEventArgs(AccordionControlElement element) { Element = element; }
        public AccordionControlElement Element { get; }
    }

    public class ContextItemClickEventArgs : EventArgs
    {
        public ContextItemClickEventArgs(AccordionContextButton item, object dataItem) { Item = item; DataItem = dataItem; }
        public AccordionContextButton Item { get; }
        public object DataItem { get; }
    }

    public class AccordionElementDragOverEventArgs : EventArgs
    {
        public AccordionElementDragOverEventArgs(AccordionControlElement element, AccordionControlElement targetOwner) { Element = element; TargetOwner = targetOwner; }
        public AccordionControlElement Element { get; }
        public AccordionControlElement TargetOwner { get; }
        public bool CanDrop { get; set; } = true;
    }
    public delegate void AccordionElementDragOverEventHandler(object sender, AccordionElementDragOverEventArgs e);

    public class EndAccordionElementDraggingEventArgs : CancelEventArgs
    {
        public EndAccordionElementDraggingEventArgs(AccordionControlElement element, AccordionControlElement targetOwner) { Element = element; TargetOwner = targetOwner; }
        public AccordionControlElement Element { get; }
        public AccordionControlElement TargetOwner { get; }
    }
    public delegate void EndAccordionElementDraggingEventHandler(object sender, EndAccordionElementDraggingEventArgs e);

    /// <summary>
    /// Vertical list: root groups as bold header rows (a click expands or collapses them), their visible
    /// elements below as item rows (a click selects), root items and separators. Dragging an item row onto
    /// another group raises ElementDragOver, then EndElementDragging, moves the element and raises its DragDrop.
    /// </summary>
    public class AccordionControl : Panel, ISupportInitialize
    {
        private AccordionControlElement selectedElement;
        private int updateCount;
        private bool rebuildPending, rebuildQueued;
        private readonly Panel list = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        private readonly List<(Control row, AccordionControlElement element)> rows = new List<(Control, AccordionControlElement)>();
        private AccordionControlElement dragElement;
        private Point dragStart;
        private bool dragging;
        private AccordionControlElement dropTarget;
        private int dropIndex;
        private bool canDrop;

        public AccordionControl()
        {
            Elements = new AccordionControlElementCollection(this);
            OptionsMinimizing.Changed = () => StateChanged?.Invoke(this, EventArgs.Empty);
            Controls.Add(list);
            list.Resize += (s, e) => PlaceRows();
        }

        public AccordionControlElementCollection Elements { get; }
        public AccordionAppearances Appearance { get; } = new AccordionAppearances();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AccordionOptionsMinimizing OptionsMinimizing { get; } = new AccordionOptionsMinimizing();
        public AccordionOptionsFooter OptionsFooter { get; } = new AccordionOptionsFooter();
        public bool AllowElementDragging { get; set; }
        /// <summary>
        /// Ignored in this stub: rows show Text through a plain Label, so any HTML tags appear
        /// exactly as written. DevExpress renders such tags as formatting when this is true.
        /// </summary>
        public bool AllowHtmlText { get; set; }
        public bool AllowItemSelection { get; set; }
        /// <summary>
        /// Ignored in this stub: root rows are stacked with no gap between them, unlike DevExpress,
        /// which adds this spacing between root groups.
        /// </summary>
        public int DistanceBetweenRootGroups { get; set; }
        /// <summary>
        /// Stored only: a header click toggles just the clicked group. In Single mode DevExpress
        /// collapses the other groups when one expands.
        /// </summary>
        public ExpandElementMode ExpandElementMode { get; set; }
        public bool ExpandItemOnHeaderClick { get; set; } = true;
        /// <summary>
        /// Ignored in this stub: the row list always uses the standard scroll bar that WinForms
        /// AutoScroll gives it, even when the mode is Hidden.
        /// </summary>
        public ScrollBarMode ScrollBarMode { get; set; }
        /// <summary>
        /// Ignored in this stub: HamburgerMenu still produces the same vertical row list, whereas
        /// DevExpress switches the control to its hamburger-menu look.
        /// </summary>
        public AccordionControlViewType ViewType { get; set; }

        public event EventHandler SelectedElementChanged;
        public event EventHandler StateChanged;
        public event EventHandler<ElementClickEventArgs> ElementClick;
        public event EventHandler<ContextItemClickEventArgs> ContextButtonClick;
        public event AccordionElementDragOverEventHandler ElementDragOver;
        public event EndAccordionElementDraggingEventHandler EndElementDragging;

        public AccordionControlElement SelectedElement
        {
            get => selectedElement;
            set
            {
                if (selectedElement == value) return;
                selectedElement = value;
                Rebuild();
                SelectedElementChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0) updateCount--; if (updateCount == 0 && rebuildPending) Rebuild(); }
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is AccordionContentContainer) e.Control.Visible = false;
        }

        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); list.BackColor = BackColor; }

        #region rows
        /// <summary>Rebuilds the rows later on the UI thread (a row may be handling the click that changed them).</summary>
        internal void Rebuild()
        {
            if (updateCount > 0) { rebuildPending = true; return; }
            if (!IsHandleCreated) { RebuildNow(); return; }
            if (rebuildQueued) return;
            rebuildQueued = true;
            BeginInvoke((Action)RebuildNow);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RebuildNow();
        }

        private void RebuildNow()
        {
            rebuildQueued = false;
            rebuildPending = false;
            if (!Appearance.AccordionControl.BackColor.IsEmpty) list.BackColor = Appearance.AccordionControl.BackColor;
            list.SuspendLayout();
            foreach (var r in rows) r.row.Dispose();
            rows.Clear();
            list.Controls.Clear();
            foreach (var element in Elements.Where(e => e.Visible))
            {
                if (element is AccordionControlSeparator)
                {
                    rows.Add((new Panel { Height = 1, BackColor = SystemColors.ControlDark }, element));
                    continue;
                }
                rows.Add((CreateRow(element, 0), element));
                if (element.Style == ElementStyle.Group && element.Expanded)
                    foreach (var child in element.Elements.Where(c => c.Visible))
                        rows.Add((CreateRow(child, 1), child));
            }
            foreach (var r in rows) list.Controls.Add(r.row);
            PlaceRows();
            list.ResumeLayout();
        }

        private void PlaceRows()
        {
            int y = list.AutoScrollPosition.Y;
            int width = list.ClientSize.Width;
            foreach (var r in rows)
            {
                r.row.SetBounds(0, y, width, r.row.Height);
                y += r.row.Height;
            }
        }

        private Control CreateRow(AccordionControlElement element, int level)
        {
            bool isGroup = element.Style == ElementStyle.Group;
            bool selected = element == selectedElement;
            var state = selected ? element.Appearance.Pressed : element.Appearance.Normal;
            var style = (isGroup ? FontStyle.Bold : FontStyle.Regular) | (selected ? element.Appearance.Pressed.FontStyleDelta | FontStyle.Bold : element.Appearance.Normal.FontStyleDelta);
            var controlStates = isGroup ? Appearance.Group : Appearance.Item;
            var back = selected ? controlStates.Pressed.BackColor : controlStates.Normal.BackColor;
            var row = new Panel { Height = isGroup ? 28 : 24, BackColor = selected && back.IsEmpty ? SystemColors.ControlLight : back };
            // An element without text or image (e.g. an "add" element) shows the image of its first context button.
            var image = element.ImageOptions.Image
                        ?? (string.IsNullOrEmpty(element.Text) ? element.ContextButtons.FirstOrDefault()?.ImageOptions.Image : null);
            var label = new Label
            {
                Dock = DockStyle.Fill,
                Text = (isGroup ? (element.Expanded ? "\u25BE " : "\u25B8 ") : "") + element.Text,
                Image = image,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(6 + level * 16 + (image != null ? 20 : 0), 0, 0, 0),
                Font = new Font(Font, style),
                ForeColor = !state.ForeColor.IsEmpty ? state.ForeColor : ForeColor,
                BackColor = Color.Transparent,
                Tag = element,
            };
            // Buttons whose Visibility is Auto stay visible at all times here, while DevExpress
            // shows them only while the element is hovered. AlignmentOptions, AppearanceHover and
            // AnimationType are not applied, and every button sits at the right edge of its row.
            foreach (var button in element.ContextButtons.Where(b => b.Visibility != ContextItemVisibility.Hidden).Reverse())
            {
                var img = button.ImageOptions.Image;
                var b = new Button
                {
                    Dock = DockStyle.Right, Width = 24, FlatStyle = FlatStyle.Flat, Enabled = button.Enabled,
                    Image = img, Text = img == null ? (button.Name?.IndexOf("add", StringComparison.OrdinalIgnoreCase) >= 0 ? "+" : "\u2026") : "",
                    BackColor = button.AppearanceNormal.BackColor.IsEmpty ? Color.Transparent : button.AppearanceNormal.BackColor,
                };
                b.FlatAppearance.BorderSize = 0;
                var contextButton = button;
                b.Click += (s, e) => ContextButtonClick?.Invoke(this, new ContextItemClickEventArgs(contextButton, element));
                row.Controls.Add(b);
            }
            row.Controls.Add(label);
            label.BringToFront();
            label.MouseDown += Row_MouseDown;
            label.MouseMove += Row_MouseMove;
            label.MouseUp += Row_MouseUp;
            return row;
        }
        #endregion

        #region clicks and dragging
        private void Row_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            dragElement = (AccordionControlElement)((Control)sender).Tag;
            dragStart = e.Location;
            dragging = false;
        }

        private void Row_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragElement == null || e.Button != MouseButtons.Left) return;
            if (!dragging)
            {
                var drag = SystemInformation.DragSize;
                if (!AllowElementDragging || dragElement.Style != ElementStyle.Item || dragElement.OwnerElement == null
                    || (Math.Abs(e.X - dragStart.X) < drag.Width && Math.Abs(e.Y - dragStart.Y) < drag.Height)) return;
                dragging = true;
            }
            var p = list.PointToClient(((Control)sender).PointToScreen(e.Location));
            var over = rows.FirstOrDefault(r => r.row.Bounds.Contains(p)).element;
            var target = over == null ? null : over.Style == ElementStyle.Group ? over : over.OwnerElement;
            int index = over == null || target == null ? 0 : over == target ? target.Elements.Count : target.Elements.IndexOf(over);
            if (target != dropTarget || index != dropIndex)
            {
                dropTarget = target;
                dropIndex = index;
                var args = new AccordionElementDragOverEventArgs(dragElement, target);
                ElementDragOver?.Invoke(this, args);
                canDrop = target != null && args.CanDrop;
            }
            Cursor.Current = canDrop ? Cursors.Hand : Cursors.No;
        }

        private void Row_MouseUp(object sender, MouseEventArgs e)
        {
            var element = dragElement;
            bool wasDragging = dragging;
            dragElement = null;
            dragging = false;
            if (element == null || e.Button != MouseButtons.Left) return;
            if (wasDragging)
            {
                var target = dropTarget;
                dropTarget = null;
                if (target == null || !canDrop) return;
                var end = new EndAccordionElementDraggingEventArgs(element, target);
                EndElementDragging?.Invoke(this, end);
                if (end.Cancel) return;
                BeginUpdate();
                int index = dropIndex;
                if (element.OwnerElement == target && target.Elements.IndexOf(element) < index) index--;
                element.OwnerElement?.Elements.Remove(element);
                target.Elements.Insert(Math.Max(0, Math.Min(index, target.Elements.Count)), element);
                EndUpdate();
                element.RaiseDragDrop();
                return;
            }
            if (element.Style == ElementStyle.Group) element.Expanded = !element.Expanded;
            else if (AllowItemSelection) SelectedElement = element;
            ElementClick?.Invoke(this, new ElementClickEventArgs(element));
        }
        #endregion
    }
}
