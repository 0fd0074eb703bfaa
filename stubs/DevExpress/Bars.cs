// Stand-in for DevExpress XtraBars (commercial, not available here): BarManager and bar items, and a
// PopupMenu shown as a ContextMenuStrip with its linked items. Only the members this project calls;
// item appearances are plain property bags.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public object Images { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public int MaxItemId { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>An empty docked strip (toolbars are not used by this project).</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class BarItemImageOptions : ImageOptions { }

    public class BarItem : Component
    {
        public string Caption { get; set; } = "";
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public StateAppearances ItemAppearance { get; } = new StateAppearances();
        public StateAppearances ItemInMenuAppearance { get; } = new StateAppearances();
        public Size Size { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
    }

    public class BarButtonItem : BarItem { }
    public class BarStaticItem : BarItem { }

    /// <summary>A bar item hosting an editor created from Edit; EditValue is the editor's value.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        internal Control Editor;
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public bool CausesValidation { get; set; }
        public object EditValue
        {
            // While a shown menu holds the editor, this gives the editor's text as a string,
            // whatever type was set; DevExpress's BarEditItem returns the value object itself.
            get => Editor != null && !Editor.IsDisposed ? Editor.Text : editValue;
            set { editValue = value; if (Editor != null && !Editor.IsDisposed) Editor.Text = value?.ToString() ?? ""; }
        }
    }

    /// <summary>An item shown in a menu; LinkedObject is the menu.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, object linkedObject) { Item = item; LinkedObject = linkedObject; }
        public BarItem Item { get; }
        public object LinkedObject { get; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class MenuAppearance
    {
        public StateAppearances AppearanceMenu { get; } = new StateAppearances();
    }

    /// <summary>A context menu of the linked items (items with Visibility Never are left out).</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip menu, closedMenu;

        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public MenuAppearance MenuAppearance { get; } = new MenuAppearance();
        public string Name { get; set; }
        public object Tag { get; set; }

        public void ShowPopup(Point screenPoint)
        {
            HidePopup();
            menu = new ContextMenuStrip();
            // Items with Visibility OnlyInCustomizing are shown here as well; in DevExpress they
            // stay hidden at run time.
            foreach (var item in LinksPersistInfo.Select(l => l.Item).Where(i => i != null && i.Visibility != BarItemVisibility.Never))
            {
                var link = new BarItemLink(item, this);
                switch (item)
                {
                    case BarEditItem edit:
                        var editor = edit.Edit?.CreateEditor() ?? new TextBox();
                        var value = edit.EditValue;
                        edit.Editor = editor;
                        editor.Text = value?.ToString() ?? "";
                        // The editor is at least 150 pixels wide even when EditWidth is smaller;
                        // DevExpress uses EditWidth as given.
                        editor.Width = Math.Max(edit.EditWidth, 150);
                        menu.Items.Add(new ToolStripControlHost(editor) { AutoSize = false, Size = new Size(editor.Width, Math.Max(editor.Height, 22)) });
                        break;
                    case BarStaticItem st:
                        menu.Items.Add(new ToolStripLabel(st.Caption) { Enabled = st.Enabled });
                        break;
                    default:
                        var mi = new ToolStripMenuItem(item.Caption, ImageOf(item)) { Enabled = item.Enabled };
                        mi.Click += (s, e) => item.RaiseItemClick(link);
                        menu.Items.Add(mi);
                        break;
                }
            }
            var shown = menu;
            menu.Closed += (s, e) =>
            {
                foreach (var edit in LinksPersistInfo.Select(l => l.Item).OfType<BarEditItem>())
                    if (edit.Editor != null) { var v = edit.Editor.Text; edit.Editor = null; edit.EditValue = v; }
            };
            menu.Show(screenPoint);
            (LinksPersistInfo.Select(l => l.Item).OfType<BarEditItem>().FirstOrDefault(e => e.Visibility != BarItemVisibility.Never)?.Editor)?.Focus();
        }

        public void HidePopup()
        {
            if (menu == null) return;
            // Disposed only at the next hide: Mono still routes the rest of the key press that closed
            // it (Enter in the caption editor) to the menu.
            closedMenu?.Dispose();
            closedMenu = menu;
            menu = null;
            closedMenu.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { menu?.Dispose(); closedMenu?.Dispose(); menu = closedMenu = null; }
            base.Dispose(disposing);
        }

        private Image ImageOf(BarItem item)
        {
            if (item.ImageOptions.Image != null) return item.ImageOptions.Image;
            var images = (Manager?.Images as ImageCollection)?.Images;
            int i = item.ImageOptions.ImageIndex;
            return images != null && i >= 0 && i < images.Count ? images[i] : null;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DefaultBarAndDockingController : Component
    {
        public DefaultBarAndDockingController() { }
        public DefaultBarAndDockingController(IContainer container) { container?.Add(this); }
        public BarAndDockingController Controller { get; } = new BarAndDockingController();
    }
}
