using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GalviDex.Base.UI.Search;

namespace GalviDex.Base.UI.Controls
{
    /// <summary>
    /// A grid showing the rows of a query: SQL filtered by the DVCriteriaSet (Filter), or a
    /// table its subclass loads. A row's value is its ValueMember field.
    /// </summary>
    public class WTDataBoundDataGridViewBase : WTDataGridView
    {
        public string SQL { get; set; } = "";

        public DVCriteriaSet DVCriteriaSet { get; set; }

        /// <summary>
        /// Designer-only: the designer code sets it to null; the grid filters through DVCriteriaSet.
        /// </summary>
        public DVCriteriaSet CriteriaSet { get; set; }

        /// <summary>
        /// The rows shown.
        /// </summary>
        public DataTable DT { get; set; }

        /// <summary>
        /// The ORDER BY of the query; empty for none.
        /// </summary>
        public string SortBy { get; set; } = "";

        /// <summary>
        /// The field holding a row's value.
        /// </summary>
        public string ValueMember { get; set; }

        /// <summary>
        /// The column showing ValueMember.
        /// </summary>
        public string ValueMemberColumnName { get; set; }

        /// <summary>
        /// Text criteria filter at once as they change only while this is on.
        /// </summary>
        public bool AutoFilter { get; set; }

        /// <summary>
        /// The number of rows shown.
        /// </summary>
        public int Counter { get; set; }

        public event EventHandler FilteringCompleted;

        /// <summary>
        /// The value of the current row; setting it makes the row with that value current.
        /// </summary>
        public object SelectedValue
        {
            get
            {
                var row = (CurrentRow?.DataBoundItem as DataRowView)?.Row;
                return row == null || string.IsNullOrEmpty(ValueMember) ? null : WTDataProvider.GetFieldValue(row, ValueMember);
            }
            set
            {
                if (value == null || string.IsNullOrEmpty(ValueMember) || DT == null)
                    return;
                var row = Rows.Cast<DataGridViewRow>().FirstOrDefault(r =>
                    (r.DataBoundItem as DataRowView)?.Row[ValueMember]?.ToString() == value.ToString());
                if (row != null && row.Cells.Count > 0)
                    CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            }
        }

        /// <summary>
        /// The current row's value as a number; 0 without a current row.
        /// </summary>
        public int CurrentNr
        {
            get
            {
                var value = SelectedValue;
                return value == null ? 0 : Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Shows the rows of SQL that meet the criteria.
        /// </summary>
        public void Filter()
        {
            string[] names = null;
            object[] values = null;
            var sql = DVCriteriaSet != null ? DVCriteriaSet.BuildQuery(SQL, out names, out values) : SQL;
            if (!string.IsNullOrEmpty(SortBy))
                sql += " ORDER BY " + SortBy;
            ShowTable(WTDataProvider.WTDP.FillDataTable(sql, names, values));
            FilteringCompleted?.Invoke(this, EventArgs.Empty);
        }

        protected void ShowTable(DataTable table)
        {
            var old = DT;
            DT = table;
            DataSource = table;
            Counter = table.Rows.Count;
            old?.Dispose();
        }
    }
}
