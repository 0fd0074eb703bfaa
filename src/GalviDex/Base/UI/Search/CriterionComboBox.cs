using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GalviDex.Base.UI.Search
{
    /// <summary>
    /// A list of numbered items (columns Nr and Name of its Query) whose chosen number is an
    /// IntValueCriterion's value. It shows the saved choice SelPropertyName and, with
    /// AppUserSelectionOperationsEnabled, saves each choice.
    /// </summary>
    public abstract class CriterionComboBox : ComboBox, IAppUserSelectable
    {
        private int _dropDownWidth;

        protected CriterionComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// The items: columns Nr and Name.
        /// </summary>
        protected abstract string Query { get; }

        public IntValueCriterion Criterion { get; set; }

        public bool AppUserSelectionOperationsEnabled { get; set; }

        public string SelPropertyName { get; set; }

        public bool IsItemSelected => SelectedIndex >= 0 && SelectedValue != null;

        /// <summary>
        /// 0 means as wide as the box.
        /// </summary>
        public new int DropDownWidth
        {
            get { return _dropDownWidth; }
            set
            {
                _dropDownWidth = value;
                if (value > 0)
                    base.DropDownWidth = value;
            }
        }

        // Designer-only appearance of the owner-drawn list the designer code sets.
        public int ColumnPadding { get; set; }
        public int RowPadding { get; set; }
        public bool ForcePopDown { get; set; }
        public bool IsDroppedDown { get; set; }
        public StringFormat ItemStringFormat { get; set; }
        public CheckBox MasterCheckBox { get; set; }
        public bool MaximizeHeightWhenDroppingDown { get; set; }
        public bool NullValueEnabled { get; set; }
        public bool ReadOnly { get; set; }
        public ButtonBorderStyle TextAreaBorderStyle { get; set; }

        public void LoadData(WTDataProvider wtdp)
        {
            var items = new DataTable();
            items.Columns.Add("Nr", typeof(int));
            items.Columns.Add("Name", typeof(string));
            using (var table = wtdp.FillDataTable(Query))
                foreach (DataRow row in table.Rows)
                    items.Rows.Add(Convert.ToInt32(row["Nr"]), Convert.ToString(row["Name"]));
            DisplayMember = "Name";
            ValueMember = "Nr";
            DataSource = items;
            SelectedIndex = -1;
        }

        /// <summary>
        /// No item chosen, no condition.
        /// </summary>
        public void Reset()
        {
            // A bound combo box may keep its item on the first -1.
            SelectedIndex = -1;
            SelectedIndex = -1;
            Criterion?.Reset();
        }

        public void RestoreAppUserSelection()
        {
            if (string.IsNullOrEmpty(SelPropertyName))
                return;
            var saved = (int?)WTSearchFormBase.AppUserSel.GetFieldOrPropertyValueByName(SelPropertyName);
            if (saved.HasValue)
                SelectedValue = saved.Value;
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            if (SelectedIndex >= 0 && SelectedValue is int nr)
            {
                Criterion?.Set(nr);
                if (AppUserSelectionOperationsEnabled && !string.IsNullOrEmpty(SelPropertyName))
                    WTSearchFormBase.AppUserSel.SetFieldOrPropertyValueByName(SelPropertyName, nr);
            }
            base.OnSelectedValueChanged(e);
        }
    }
}
