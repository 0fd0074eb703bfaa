/*
 * Adapts a column view's row focus to IItemSelector. Focus changes raise SelectedItemChanged, with
 * the view as sender and empty event arguments.
 */
using System;
using DevExpress.XtraGrid.Views.Base;
using GalviDex.Base.UI.Controls;

namespace DXSearch.UserAccess
{
    public sealed class DXGridViewItemSelector : IItemSelector
    {
        private readonly ColumnView _dxGridView;

        public DXGridViewItemSelector(ColumnView dxGridView)
        {
            _dxGridView = dxGridView;
            dxGridView.FocusedRowChanged += (object sender, FocusedRowChangedEventArgs e) => SelectedItemChanged?.Invoke(sender, EventArgs.Empty);
        }

        public event EventHandler SelectedItemChanged;

        /// <summary>
        /// Any negative row handle, including group rows and no focused row, counts as no item
        /// selected.
        /// </summary>
        public bool IsItemSelected => _dxGridView.FocusedRowHandle > -1;
    }
}
