using System;
using System.Windows.Forms;

namespace GalviDex.Base.UI.Controls
{
    /// <summary>
    /// A text box that raises EnterPressed when the user presses Enter in it.
    /// </summary>
    public class EnterTextBox : TextBox
    {
        public event EventHandler EnterPressed;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                EnterPressed?.Invoke(this, EventArgs.Empty);
            }
            base.OnKeyDown(e);
        }
    }
}
