/*
 * Base DevExpress lookup editor that applies shared popup and null-handling defaults. It also
 * exposes its EditValue through IValueSelectableControl as SelectedValue, and it raises
 * SelectedValueChanged on every EditValueChanged.
 */
using System;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GalviDex.Base;
using GalviDex.Base.UI.Controls;

namespace GalviDex.ExtUI.DXControls
{
    public class WTLookupEdit : LookUpEdit, IValueSelectableControl
    {
        private static readonly Logger log = LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

        public WTLookupEdit()
        {
            // Null input is disabled. NullText is empty, so an empty value shows as blank text.
            this.Properties.AllowNullInput = DefaultBoolean.False;
            this.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            this.Properties.BestFitRowCount = 100;
            this.Properties.ButtonsStyle = BorderStyles.NoBorder;
            this.Properties.DropDownRows = 25;
            this.Properties.NullText = "";

            // The original sender and args are forwarded. When nothing is subscribed, the
            // null-conditional call does nothing.
            this.EditValueChanged += ( sender, args ) => this.SelectedValueChanged?.Invoke( sender, args );
        }

        public event EventHandler SelectedValueChanged;

        #region Implementation of IValueSelectableControl

        public System.Windows.Forms.Control Ctrl => this;

        /// <summary>
        /// This property reads and writes EditValue directly, so setting it also raises
        /// SelectedValueChanged through the forwarding handler.
        /// </summary>
        public object SelectedValue
        {
            get => this.EditValue;
            set => this.EditValue = value;
        }

        #endregion
    }
}
