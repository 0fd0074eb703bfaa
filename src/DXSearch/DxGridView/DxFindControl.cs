/*
 * Extends the grid's find panel with a light gray background and lets callers add rows of extra
 * controls to its layout. AddPluginControls aligns the panel's own items to the bottom left and
 * remembers the "teFind" editor for FocusFindTextBox. It then places a borderless top-down group
 * in the top-right corner, with each control array becoming one row. Each row is a right-to-left
 * flow panel that stays about as wide as the grid. FocusFindTextBox does nothing until
 * AddPluginControls has found the editor.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace DXSearch.DxGridView
{
    public class DxFindControl : FindControl
    {
        public DxFindControl() : base(
                                      null, // view
                                      null  // properties
                                      )
        {
            UpdateAppearance();
        }

        public DxFindControl(ColumnView view, object properties) : base(view, properties)
        {
            UpdateAppearance();
        }

        private void UpdateAppearance()
        {
            Appearance.BackColor = Color.FromArgb(241, 241, 241);
        }

        /// <summary>
        /// Set only by AddPluginControls, so it stays null before that call.
        /// </summary>
        private Control FindTextBox;

        internal void FocusFindTextBox()
        {
            FindTextBox?.Focus();
        }

        /// <summary>
        /// Shared by GetControlsGroupItem and GetItem so that generated panel and layout item names
        /// stay distinct; only GetItem increments it.
        /// </summary>
        int nameCounter = 0;

        public FindControl AddPluginControls(Control gridControl, params Control[][] pluginControlsArrays)
        {
            // Every layout item is bottom-aligned so the find editor and buttons line up with the
            // bottom edge of the taller plugin rows.
            foreach (var item in findLayoutControl.Items)
                if (item is LayoutControlItem li)
                {
                    li.ControlAlignment = ContentAlignment.BottomLeft;
                    if (li.ControlName == "teFind")
                        FindTextBox = li.Control;
                }

            // First throws if the layout has no group item, so the base panel's layout must
            // already exist when this runs.
            LayoutControlGroup rootGroup = (LayoutControlGroup)findLayoutControl.Items.First(item => item.IsGroup);
            // The item with the smallest Y is the top row, which the empty space and plugin group
            // are attached beside.
            BaseLayoutItem rootItem = rootGroup.Items.First(topItem => topItem.Y == rootGroup.Items.Min(item => item.Y));
            var rightEmptySpaceItem = new EmptySpaceItem();
            rootGroup.AddItem(rightEmptySpaceItem);
            // The empty space item pushes the plugin group to the far right of the top row instead
            // of leaving it next to the find editor.
            rightEmptySpaceItem.Move(rootItem, InsertType.Right, MoveType.Outside);

            var controlsGroup = GetPluginControlsGroup(findLayoutControl.Root);
            //controlsGroup top-right corner
            controlsGroup.Move(rightEmptySpaceItem, InsertType.Right, MoveType.Outside);

            // Arrays are added in argument order; the group's TopDown flow stacks them as rows
            // from top to bottom.
            foreach (var controls in pluginControlsArrays)
                controlsGroup.AddItem(GetControlsGroupItem(gridControl, controls.ToArray()));

            return this;
        }

        private BaseLayoutItem GetControlsGroupItem(Control gridControl, Control[] controls)
        {
            // Row height is the tallest control plus its vertical margins, for example heights 20
            // and 24 with margins 2 and 2 give 28. Max throws on an empty array, so each row needs
            // at least one control.
            var controlsGroupHeight = controls.Max(ctrl => ctrl.Height + ctrl.Margin.Top + ctrl.Margin.Bottom);
            var controlsGroupWidth = controls.Sum(ctrl => ctrl.Width + ctrl.Margin.Left + ctrl.Margin.Right);

            // RightToLeft flow puts the first control of the array at the right edge of the row.
            FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                FlowDirection = FlowDirection.RightToLeft,
                Margin = new Padding(0),
                Padding = new Padding(0),
                Name = $"p{nameCounter}",
                Size = new Size(gridViewWidth(gridControl), controlsGroupHeight)
            };
            flowLayoutPanel.Controls.AddRange(controls);

            var item = GetItem(flowLayoutPanel, layoutControlHeight());
            // Keeps the row's minimum width tied to the grid's current width each time the grid is
            // resized; the handler stays attached to the grid.
            gridControl.SizeChanged += (object sender, EventArgs _) => item.MinSize = new Size(gridViewWidth(sender as Control), layoutControlHeight());
            return item;

            int layoutControlHeight()
            {
                // Adds 10 pixels to the row height, so a 28 pixel row gets a 38 pixel minimum
                // height.
                return controlsGroupHeight + 10; // For every child control height
            }

            int gridViewWidth(Control gridC)
            {
                // Margin here is this find control's margin, not the grid's. A grid 800 wide with
                // left and right margins of 3 gives 800 - 17 - 6 = 777.
                return gridC.Width
                       - 17 // Vertical scroll width. Does not adjust itself at the start. Needs moving the mouse over grid 
                       - Margin.Left - Margin.Right;
            }
        }

        private BaseLayoutItem GetItem(Control ctrl, int height)
        {
            // The name combines the control name with the counter before incrementing it, so the
            // first panel "p0" gets item "lip00" and the counter becomes 1. A one-space caption
            // and far alignment keep the control right-aligned. Custom constraints make MinSize
            // take effect.
            LayoutControlItem layoutItem = new LayoutControlItem
            {
                Name = $"li{ctrl.Name}{nameCounter++}",
                Control = ctrl,
                Text = " ",
                ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far,
                SizeConstraintsType = SizeConstraintsType.Custom,
                MinSize = new Size(ctrl.Width, height)
            };

            return layoutItem;
        }

        private LayoutControlGroup GetPluginControlsGroup(LayoutControlGroup rootGroup)
        {
            // Borders are hidden so the plugin rows blend into the find panel, and TopDown flow
            // stacks each added item as a new row.
            var controlsGroup = rootGroup.AddGroup();
            controlsGroup.GroupBordersVisible = false;
            controlsGroup.FlowDirection = FlowDirection.TopDown;
            return controlsGroup;
        }
    }
}
