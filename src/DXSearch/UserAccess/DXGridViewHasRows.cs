/*
 * Access provider whose IsAllowed is true only while the given view has at least one row. It is
 * set on construction and updated on every row count change.
 */
using DevExpress.XtraGrid.Views.Base;

namespace DXSearch.UserAccess
{
    public sealed class DXGridViewHasRows : global::GalviDex.Base.UserAccess.AccessProviderBase
    {
        private readonly BaseView Dgv;

        bool DgvHasRows()
        {
            return Dgv.RowCount > 0;
        }

        public DXGridViewHasRows(BaseView dgv)
        {
            Dgv = dgv;
            IsAllowed = DgvHasRows();
            Dgv.RowCountChanged += (_, __) => IsAllowed = DgvHasRows();
        }
    }
}
