/*
 * Windows Forms text box that also stores a DataPropertyName string.
 */
using System.Windows.Forms;

namespace GalviDex.WTToolExport
{
    public class RODataBoundTextBox : TextBox
    {
        public RODataBoundTextBox()
        {

        }

        /// <summary>
        /// Only stored; nothing in this class reads it.
        /// </summary>
        public string DataPropertyName { get; set; }

    }
}
