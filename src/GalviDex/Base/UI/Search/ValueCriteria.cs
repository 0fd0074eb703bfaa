/*
 * Turns a user's choice into an SQL condition on one field. Each setter raises OnFilterChanged
 * only when the stored value really changes. GetCondition returns null when the criterion does not
 * narrow the rows. The integer reaches the SQL text only through the addParameter callback.
 */
using System;

namespace GalviDex.Base.UI.Search
{
    /// <summary>
    /// The field equals a chosen number (a combo box's item); All, or no number, lets every row
    /// through.
    /// </summary>
    public class IntValueCriterion : Criterion
    {
        private int? _value;
        private bool _all;

        public IntValueCriterion(string fieldName) : base(fieldName)
        {
        }

        public int? Value => _value;

        public bool All
        {
            get { return _all; }
            set
            {
                // Returning on an equal value keeps OnFilterChanged from firing when nothing
                // changed.
                if (_all == value)
                    return;
                _all = value;
                OnFilterChanged();
            }
        }

        public void Set(int value)
        {
            if (_value == value)
                return;
            _value = value;
            OnFilterChanged();
        }

        public void Reset()
        {
            if (_value == null)
                return;
            _value = null;
            OnFilterChanged();
        }

        public override string GetCondition(Func<object, string> addParameter)
        {
            // All wins over a set value: with All true and Value 5, the condition is null.
            if (All || Value == null)
                return null;
            // With FieldName Status and Value 3, this gives "Status = " followed by what
            // addParameter returns for 3.
            return $"{FieldName} = {addParameter(Value.Value)}";
        }
    }

    /// <summary>
    /// Checked, only the rows whose flag field is set; unchecked, all rows.
    /// </summary>
    public class SubsetBoolCriterion : Criterion
    {
        private bool _checked;

        public SubsetBoolCriterion(string fieldName) : base(fieldName)
        {
        }

        public void Set(bool isChecked)
        {
            if (_checked == isChecked)
                return;
            _checked = isChecked;
            OnFilterChanged();
        }

        public override string GetCondition(Func<object, string> addParameter)
        {
            // COALESCE makes a NULL flag count as 0, so those rows are left out while checked.
            return _checked ? $"COALESCE({FieldName}, 0) <> 0" : null;
        }
    }
}
