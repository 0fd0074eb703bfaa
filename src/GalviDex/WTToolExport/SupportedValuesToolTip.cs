/*
 * Windows Forms tooltip whose two constructors share one setup step that sets an empty title.
 */
#region ------------- using ---------------------------
using System.Windows.Forms;
using System.ComponentModel;
#endregion

namespace GalviDex.WTToolExport
{
	public class SupportedValuesToolTip: ToolTip
	{
        public SupportedValuesToolTip()
        {
            Initialize();
        }

        public SupportedValuesToolTip(IContainer cont): base(cont)
        {
            Initialize();
        }

        private void Initialize()
        {
            // With an empty title, the tooltip shows only its text, with no title line.
            this.ToolTipTitle = "";
        }
    }
}
