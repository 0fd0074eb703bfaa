using System;
using GalviDex.Base.UI.Controls;

namespace GalviDex.Base.UI.Search
{
    /// <summary>
    /// A text box whose text is a criterion's text (Enter raises EnterPressed).
    /// </summary>
    public class CriterionTextBox : EnterTextBox
    {
        private TextCriterion _criterion;

        public TextCriterion Criterion
        {
            get { return _criterion; }
            set
            {
                _criterion = value;
                if (_criterion != null)
                    _criterion.Text = Text;
            }
        }

        /// <summary>
        /// Shows the text and makes it the criterion's text.
        /// </summary>
        public void EnforceText(string text)
        {
            Text = text;
            if (Criterion != null)
                Criterion.Text = text;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Criterion != null)
                Criterion.Text = Text;
            base.OnTextChanged(e);
        }
    }
}
