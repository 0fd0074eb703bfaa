using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalviDex.Base.UI.Controls
{
    /// <summary>
    /// The application's button. It can show its text in bold while disabled, so a button the
    /// user cannot use yet still stands out.
    /// </summary>
    public class WTButton : Button
    {
        private Font _baseFont;
        private bool _emphasizeWhenDisabled;
        private bool _emphasized;

        /// <summary>
        /// The font the bold one shown while disabled is made from; null means the button's own
        /// font.
        /// </summary>
        public Font BaseFont
        {
            get { return _baseFont; }
            set { _baseFont = value; UpdateEmphasis(); }
        }

        /// <summary>
        /// Whether the text is shown in bold while the button is disabled.
        /// </summary>
        public bool EmphasizeWhenDisabled
        {
            get { return _emphasizeWhenDisabled; }
            set { _emphasizeWhenDisabled = value; UpdateEmphasis(); }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            UpdateEmphasis();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Emphasis sets the bold font; leaving it goes back to the base font, or to the
        /// inherited one when there is none.
        /// </summary>
        private void UpdateEmphasis()
        {
            bool emphasize = EmphasizeWhenDisabled && !Enabled;
            if (emphasize == _emphasized)
            {
                return;
            }

            _emphasized = emphasize;
            Font = emphasize ? new Font(BaseFont ?? Font, FontStyle.Bold) : BaseFont;
        }
    }
}
