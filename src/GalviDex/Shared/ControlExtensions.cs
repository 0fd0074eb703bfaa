using System.Windows.Forms;

namespace GalviDex.Shared
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Whether the form the control sits on is the application's active form, or the active
        /// child of the active MDI parent; false when it sits on none.
        /// </summary>
        public static bool IsOwnerFormActive(this Control control)
        {
            var form = control as Form ?? control.FindForm();
            if (form == null)
            {
                return false;
            }

            return form.MdiParent == null ? Form.ActiveForm == form : Form.ActiveForm == form.MdiParent && form.MdiParent.ActiveMdiChild == form;
        }
    }
}
