using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Grid;
using GalviDex.Base;
using GalviDex.Base.UI.Controls;

namespace DXSearch.DxGridView
{
    /// <summary>
    /// The search forms' grid view. Its find panel (DxFindControl) can hold plug-in controls
    /// whose values narrow the data, and each time the form is shown it reports, through
    /// PluginsEndDataInit, that the plug-ins are ready and the data may be loaded.
    /// </summary>
    public class DxGridView : GridView
    {
        private static readonly Logger log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private Func<Control[]>[] pluginControlSources = new Func<Control[]>[0];
        private Control[][] pluginControls;
        private GridControl hookedGridControl;
        private Form ownerForm;

        public DxGridView()
        {
        }

        public DxGridView(GridControl gridControl) : base(gridControl)
        {
        }

        /// <summary>
        /// Raised on every show of the form, after the plug-in controls (if any) are set up and
        /// have their values; also when there are no plug-ins.
        /// </summary>
        public event EventHandler PluginsEndDataInit;

        /// <summary>
        /// Raised when a plug-in control's value changes; the sender is the plug-in control.
        /// </summary>
        public event EventHandler<SearchValueEventArgs<object>> PluginsDataChanged;

        /// <summary>
        /// Raised once, when the plug-in controls have been created and put in the find panel;
        /// the arguments hold one array of controls per row.
        /// </summary>
        public event EventHandler<Control[][]> PluginControlsInitialized;

        public override GridControl GridControl
        {
            get { return base.GridControl; }
            set
            {
                HookGridControl(value);
                base.GridControl = value;
            }
        }

        /// <summary>
        /// Each source gives the controls of one row of the find panel. They are created when
        /// the form is first shown.
        /// </summary>
        public void SetupPluginControls(Func<Control[]>[] sources)
        {
            pluginControlSources = sources ?? new Func<Control[]>[0];
        }

        /// <summary>
        /// The plug-in control of that name, also when it sits inside another plug-in control;
        /// null before the controls exist or when none has the name.
        /// </summary>
        public IPluginControl GetPluginControlByName(string name)
        {
            return AllPluginControls().FirstOrDefault(c => c.Name == name) as IPluginControl;
        }

        public void FocusFindTextBox()
        {
            (FindPanel as DxFindControl)?.FocusFindTextBox();
        }

        /// <summary>
        /// Puts the text into the find panel and filters the rows by it; null clears it.
        /// </summary>
        public void SetFilterText(string text)
        {
            FindFilterText = text ?? "";
        }

        protected override FindControl CreateFindPanel(object findPanelProperties)
        {
            return new DxFindControl(this, findPanelProperties);
        }

        private IEnumerable<Control> AllPluginControls()
        {
            return (pluginControls ?? new Control[0][]).SelectMany(row => row).SelectMany(SelfAndDescendants);

            IEnumerable<Control> SelfAndDescendants(Control control)
            {
                return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(SelfAndDescendants));
            }
        }

        /// <summary>
        /// The form is found once the grid control is first shown in it; from then on each show
        /// of the form counts.
        /// </summary>
        private void HookGridControl(GridControl gridControl)
        {
            if (gridControl == hookedGridControl)
            {
                return;
            }

            if (hookedGridControl != null)
            {
                hookedGridControl.VisibleChanged -= GridControlOnVisibleChanged;
            }

            hookedGridControl = gridControl;
            if (gridControl != null)
            {
                gridControl.VisibleChanged += GridControlOnVisibleChanged;
            }
        }

        private void GridControlOnVisibleChanged(object sender, EventArgs e)
        {
            var gridControl = (Control)sender;
            var form = gridControl.FindForm();
            if (!gridControl.Visible || form == null || form == ownerForm)
            {
                return;
            }

            ownerForm = form;
            form.VisibleChanged += (formObject, __) =>
            {
                if (((Form)formObject).Visible)
                {
                    OnShown();
                }
            };
            OnShown();
        }

        private void OnShown()
        {
            if (pluginControls == null && pluginControlSources.Any())
            {
                InitializePluginControls();
            }

            PluginsEndDataInit?.Invoke(this, EventArgs.Empty);
        }

        private void InitializePluginControls()
        {
            log.Trace("Initializing plugin controls");
            pluginControls = pluginControlSources.Select(source => source()).ToArray();
            if (FindPanel is DxFindControl findControl)
            {
                findControl.AddPluginControls(GridControl, pluginControls);
            }
            else
            {
                log.Warn("No find panel to put the plugin controls in");
            }

            foreach (var pluginControl in AllPluginControls().OfType<IPluginControl>())
            {
                pluginControl.DataChanged += (sender, args) => PluginsDataChanged?.Invoke(sender, args);
            }

            PluginControlsInitialized?.Invoke(this, pluginControls);
        }
    }
}
