/*
 * Handler for the grid view that only passes the view to the standard grid handler and adds no
 * behavior.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Handler;
using GalviDex.Base;

namespace DXSearch.DxGridView
{
    public class DxGridHandler : GridHandler
    {
        public DxGridHandler(GridView gridView) : base(gridView)
        {
        }


    }
}
