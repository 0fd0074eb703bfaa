using System;
using System.Windows.Forms;

namespace GalviDex.Base.UI.Search
{
    /// <summary>
    /// A check box that shows a saved choice of the user (SelPropertyName) and may filter with a
    /// SubsetBoolCriterion. With AppUserSelectionOperationsEnabled each change is saved.
    /// ReverseLogic: the box is checked when the saved value is false.
    /// </summary>
    public class AppUserSelectableCheckBox : CheckBox, IAppUserSelectable
    {
        private SubsetBoolCriterion _criterion;

        public bool AppUserSelectionOperationsEnabled { get; set; }

        public bool ReverseLogic { get; set; }

        public string SelPropertyName { get; set; }

        public SubsetBoolCriterion Criterion
        {
            get { return _criterion; }
            set
            {
                _criterion = value;
                _criterion?.Set(Checked);
            }
        }

        public void SetCheckedAndSave(bool isChecked)
        {
            Checked = isChecked;
            Save();
        }

        public void RestoreAppUserSelection()
        {
            if (string.IsNullOrEmpty(SelPropertyName))
                return;
            var saved = (bool?)WTSearchFormBase.AppUserSel.GetFieldOrPropertyValueByName(SelPropertyName);
            if (saved.HasValue)
                Checked = saved.Value != ReverseLogic;
        }

        private void Save()
        {
            if (!string.IsNullOrEmpty(SelPropertyName))
                WTSearchFormBase.AppUserSel.SetFieldOrPropertyValueByName(SelPropertyName, Checked != ReverseLogic);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            _criterion?.Set(Checked);
            if (AppUserSelectionOperationsEnabled)
                Save();
            base.OnCheckedChanged(e);
        }
    }
}
