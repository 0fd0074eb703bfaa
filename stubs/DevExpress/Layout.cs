// Stand-in for DevExpress XtraLayout (commercial, not available here): a LayoutControl that places its
// items' controls in rows (items sharing a Y form a row, rows go top to bottom), with Move/AddItem/AddGroup.
// Only the members this project calls. Item captions are not drawn and splitters cannot be dragged.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum InsertType { Left, Right, Top, Bottom }
    public enum MoveType { Inside, Outside }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private Point location;
        private Size minSize, maxSize, size;
        private LayoutVisibility visibility = LayoutVisibility.Always;

        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public LayoutControlGroup Parent { get; internal set; }
        public virtual bool IsGroup => false;

        public Point Location { get => location; set { location = value; Changed(); } }
        public int X => location.X;
        public int Y => location.Y;
        public Size Size { get => size; set { size = value; Changed(); } }
        public int Width => size.Width;
        public int Height => size.Height;
        public Size MinSize { get => minSize; set { minSize = value; Changed(); } }
        public Size MaxSize { get => maxSize; set { maxSize = value; Changed(); } }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }
        internal bool IsShown => visibility != LayoutVisibility.Never;

        internal LayoutControl Owner => Parent?.Owner ?? (this as LayoutControlGroup)?.OwnerControl;
        protected void Changed() => Owner?.Relayout();

        /// <summary>Moves this item to the right of the target in its row (Right is the only insert type passed).</summary>
        public void Move(BaseLayoutItem target, InsertType insertType, MoveType moveType)
        {
            // Both insertType and moveType are ignored here, so the item always lands right after
            // the target in the target's row, and later items in that row are shifted along. In
            // DevExpress the insert type chooses the side of the target, and Left, Top and Bottom
            // place the item there.
            var group = target.Parent ?? (LayoutControlGroup)target;
            Parent?.Items.Remove(this);
            foreach (var o in group.Items.Where(o => o.Y == target.Y && o.X > target.X)) o.location.X += 2;
            location = new Point(target.X + 1, target.Y);
            group.Items.Add(this);
        }

        internal virtual Size PreferredSize()
        {
            int w = Math.Max(minSize.Width, size.Width);
            int h = Math.Max(minSize.Height, size.Height);
            return new Size(w, h);
        }

        /// <summary>
        /// With Custom constraints this stub fixes the width only when the MaxSize and MinSize
        /// widths are equal, and otherwise never caps a width at MaxSize. DevExpress keeps a Custom
        /// item within MinSize and MaxSize in both directions.
        /// </summary>
        internal virtual bool FlexibleWidth => !(SizeConstraintsType == SizeConstraintsType.Custom && maxSize.Width > 0 && maxSize.Width == minSize.Width);
        internal virtual bool FlexibleHeight => SizeConstraintsType != SizeConstraintsType.Custom;

        internal virtual void Arrange(Rectangle bounds, LayoutControl host) { }
        internal virtual void Hide() { }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        public Control Control { get => control; set { control = value; Changed(); } }
        public string ControlName => control?.Name;
        public ContentAlignment ControlAlignment { get; set; } = ContentAlignment.TopLeft;
        public HorzAlignment ContentHorzAlignment { get; set; }

        internal override Size PreferredSize()
        {
            var s = base.PreferredSize();
            if (control != null)
            {
                if (Size.Width == 0) s.Width = Math.Max(s.Width, control.Width);
                if (Size.Height == 0) s.Height = Math.Max(s.Height, control.Height);
            }
            if (MaxSize.Height > 0) s.Height = Math.Min(s.Height, MaxSize.Height);
            return s;
        }

        internal override void Arrange(Rectangle bounds, LayoutControl host)
        {
            if (control == null) return;
            var b = bounds;
            if (control.Parent != host) host.Controls.Add(control);
            control.Visible = true;
            if (MaxSize.Height > 0 && b.Height > MaxSize.Height) b.Height = MaxSize.Height;
            // A self-sizing control aligned to the far side keeps its size when it fits; otherwise it fills the item.
            if (control.AutoSize && ContentHorzAlignment == HorzAlignment.Far && control.Width <= b.Width)
                control.Location = new Point(b.Right - control.Width, b.Y);
            else
            {
                if (control.AutoSize && ContentHorzAlignment == HorzAlignment.Far) control.AutoSize = false;
                control.Bounds = b;
            }
            // A control lower than its row sits at the row's top, middle or bottom, as ControlAlignment says.
            int free = bounds.Height - control.Height;
            if (free > 0)
            {
                var a = ControlAlignment;
                bool bottom = a == ContentAlignment.BottomLeft || a == ContentAlignment.BottomCenter || a == ContentAlignment.BottomRight;
                bool middle = a == ContentAlignment.MiddleLeft || a == ContentAlignment.MiddleCenter || a == ContentAlignment.MiddleRight;
                control.Top = bounds.Y + (bottom ? free : middle ? free / 2 : 0);
            }
        }

        internal override void Hide() { if (control != null) control.Visible = false; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        internal override bool FlexibleHeight => false;
    }

    public class SplitterItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
        internal override Size PreferredSize() => new Size(0, 6);
        internal override bool FlexibleHeight => false;
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup group;
        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            item.Parent?.Items.Remove(item);
            base.InsertItem(index, item);
            item.Parent = group;
            group.Owner?.Relayout();
        }
        protected override void RemoveItem(int index)
        {
            var item = this[index];
            item.Hide();
            base.RemoveItem(index);
            item.Parent = null;
            group.Owner?.Relayout();
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        public override bool IsGroup => true;
        /// <summary>
        /// GroupBordersVisible, EnableIndentsWithoutBorders and a group's Text are only stored
        /// here, so no group is ever framed, captioned or indented. In DevExpress a group with
        /// visible borders is drawn with a frame and caption.
        /// </summary>
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public FlowDirection FlowDirection { get; set; } = FlowDirection.LeftToRight;
        internal LayoutControl OwnerControl { get; set; }

        /// <summary>Adds the item as a new row at the bottom.</summary>
        public BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            int y = Items.Count == 0 ? 0 : Items.Max(i => i.Y) + 1;
            item.Parent?.Items.Remove(item);
            item.Location = new Point(0, y);
            Items.Add(item);
            return item;
        }

        public LayoutControlGroup AddGroup()
        {
            var group = new LayoutControlGroup();
            AddItem(group);
            return group;
        }

        private List<List<BaseLayoutItem>> Rows()
        {
            var shown = Items.Where(i => i.IsShown).ToList();
            if (FlowDirection == FlowDirection.TopDown) return shown.Select(i => new List<BaseLayoutItem> { i }).ToList();
            return shown.GroupBy(i => i.Y).OrderBy(g => g.Key).Select(g => g.OrderBy(i => i.X).ToList()).ToList();
        }

        internal override Size PreferredSize()
        {
            var rows = Rows();
            int w = rows.Count == 0 ? 0 : rows.Max(r => r.Sum(i => i.PreferredSize().Width));
            int h = rows.Sum(r => r.Max(i => i.PreferredSize().Height));
            return new Size(Math.Max(w, MinSize.Width), Math.Max(h, MinSize.Height));
        }

        internal override bool FlexibleWidth => Items.Any(i => i.IsShown && i.FlexibleWidth);
        internal override bool FlexibleHeight => Items.Any(i => i.IsShown && i.FlexibleHeight);

        internal override void Arrange(Rectangle bounds, LayoutControl host)
        {
            foreach (var hidden in Items.Where(i => !i.IsShown)) hidden.Hide();
            var rows = Rows();
            var heights = Distribute(rows.Select(r => r.Max(i => i.PreferredSize().Height)).ToArray(),
                rows.Select(r => r.Any(i => i.FlexibleHeight)).ToArray(),
                rows.Select(r => r.Max(i => i.MinSize.Height)).ToArray(), bounds.Height);
            int y = bounds.Y;
            for (int r = 0; r < rows.Count; r++)
            {
                var row = rows[r];
                var widths = Distribute(row.Select(i => i.PreferredSize().Width).ToArray(), row.Select(i => i.FlexibleWidth).ToArray(),
                    row.Select(i => 10).ToArray(), bounds.Width);
                int x = bounds.X;
                for (int i = 0; i < row.Count; i++)
                {
                    row[i].Arrange(new Rectangle(x, y, widths[i], heights[r]), host);
                    x += widths[i];
                }
                y += heights[r];
            }
        }

        internal override void Hide() { foreach (var i in Items) i.Hide(); }

        /// <summary>Gives extra space to flexible parts (shared by their preferred size); takes missing space from them down to their minimum.</summary>
        private static int[] Distribute(int[] preferred, bool[] flexible, int[] min, int available)
        {
            var result = (int[])preferred.Clone();
            int extra = available - preferred.Sum();
            var flex = Enumerable.Range(0, preferred.Length).Where(i => flexible[i]).ToList();
            if (flex.Count == 0 || extra == 0) return result;
            int weightSum = flex.Sum(i => Math.Max(1, preferred[i]));
            if (extra > 0)
            {
                // Parts without a preferred size (empty space) share the extra equally with the others.
                bool anySized = flex.Any(i => preferred[i] > 0);
                foreach (var i in flex) result[i] += anySized ? extra * Math.Max(1, preferred[i]) / weightSum : extra / flex.Count;
            }
            else
            {
                // Shrink in rounds: parts that reach their minimum drop out and the rest give the remainder.
                int deficit = -extra;
                var active = flex;
                while (deficit > 0 && active.Count > 0)
                {
                    int w = active.Sum(i => Math.Max(1, result[i]));
                    int taken = 0;
                    var next = new List<int>();
                    foreach (var i in active)
                    {
                        int lo = Math.Min(min[i], preferred[i]);
                        int cut = Math.Min(Math.Min(result[i] - lo, (int)Math.Ceiling((double)deficit * Math.Max(1, result[i]) / w)), deficit - taken);
                        result[i] -= cut;
                        taken += cut;
                        if (result[i] > lo) next.Add(i);
                    }
                    if (taken == 0) break;
                    deficit -= taken;
                    active = next;
                }
            }
            return result;
        }
    }

    public class LayoutMenuShowingEventArgs : EventArgs
    {
        public bool Allow { get; set; } = true;
        public Point Point { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, LayoutMenuShowingEventArgs e);

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>A panel that positions the controls of Root's items; right-click raises PopupMenuShowing (no menu exists).</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup root;
        private int initCount;
        private bool arranging;

        public LayoutControl() { Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false }; }

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                if (root != null) root.OwnerControl = null;
                root = value ?? new LayoutControlGroup();
                root.OwnerControl = this;
                Relayout();
            }
        }

        /// <summary>Root and every item below it.</summary>
        public List<BaseLayoutItem> Items
        {
            get
            {
                var all = new List<BaseLayoutItem>();
                void Walk(BaseLayoutItem item)
                {
                    all.Add(item);
                    if (item is LayoutControlGroup g) foreach (var child in g.Items) Walk(child);
                }
                Walk(root);
                return all;
            }
        }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        internal int PreferredLayoutHeight => root.PreferredSize().Height;

        internal void Relayout()
        {
            if (initCount > 0 || arranging) return;
            PerformLayout();
            Parent?.PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (initCount > 0 || arranging) return;
            arranging = true;
            try { root.Arrange(new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical), this); }
            finally { arranging = false; }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right) PopupMenuShowing?.Invoke(this, new LayoutMenuShowingEventArgs { Point = e.Location });
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; Relayout(); }
    }
}
