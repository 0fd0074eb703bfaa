// Stand-in for DevExpress.Data / DevExpress.Data.Filtering (commercial, not available here): a
// CriteriaOperator that simply holds a filter string in ONE language, the DataView.RowFilter syntax, plus
// SubstituteFilterEventArgs. Only the members this project calls.
using System;
using System.Data;
using System.Linq;

namespace DevExpress.Data.Filtering
{
    public enum FindPanelParserKind { Default, And, Or, Exact, Custom }

    public class CriteriaParserException : Exception
    {
        public CriteriaParserException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>A filter condition in DataView.RowFilter syntax, e.g. "[Name] LIKE 'a%' AND [Nr] > 5".</summary>
    public class CriteriaOperator
    {
        private readonly string text;
        protected CriteriaOperator(string text) { this.text = text ?? ""; }

        /// <summary>Checks the syntax (not the column names) and returns the operator; null or blank gives null.</summary>
        public static CriteriaOperator Parse(string criteria)
        {
            if (string.IsNullOrWhiteSpace(criteria)) return null;
            try
            {
                // An expression on a column without table is parsed but not bound to any column.
                new DataColumn("check", typeof(object)) { Expression = criteria };
            }
            catch (SyntaxErrorException ex) { throw new CriteriaParserException(ex.Message, ex); }
            return new CriteriaOperator(criteria.Trim());
        }

        /// <summary>Like Parse, but gives null instead of throwing.</summary>
        public static CriteriaOperator TryParse(string criteria)
        {
            try { return Parse(criteria); }
            catch (CriteriaParserException) { return null; }
        }

        /// <summary>Joins the non-empty operands with AND, each in parentheses; null when none is left.</summary>
        public static CriteriaOperator And(params CriteriaOperator[] operands)
        {
            var parts = (operands ?? new CriteriaOperator[0]).Where(o => !IsEmpty(o)).ToArray();
            if (parts.Length == 0) return null;
            if (parts.Length == 1) return parts[0];
            return new CriteriaOperator(string.Join(" AND ", parts.Select(p => "(" + p.text + ")")));
        }

        internal static CriteriaOperator FromString(string filter) => new CriteriaOperator(filter);

        public static bool IsEmpty(CriteriaOperator op) => op == null || op.text.Length == 0;

        public override string ToString() => text;

        public string LegacyToString() => text;

        public override bool Equals(object obj) => obj is CriteriaOperator o && o.text == text;
        public override int GetHashCode() => text.GetHashCode();
    }
}

namespace DevExpress.Data
{
    using DevExpress.Data.Filtering;

    public enum ColumnSortOrder { None, Ascending, Descending }

    /// <summary>Raised before a view applies its filter; the handler may replace Filter.</summary>
    public class SubstituteFilterEventArgs : EventArgs
    {
        public SubstituteFilterEventArgs(CriteriaOperator filter) { Filter = filter; }
        public CriteriaOperator Filter { get; set; }
    }
}
