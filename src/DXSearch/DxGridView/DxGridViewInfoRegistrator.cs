/*
 * Registers the view name "DxGridView" and maps it to the DxGridView view, its view info and its
 * handler, which DxGridControl uses for its default view.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DXSearch.DxGridView
{
    public class DxGridViewInfoRegistrator : GridInfoRegistrator
    {
        public override string ViewName
        {
            // Must match the name passed to CreateView in DxGridControl.CreateDefaultView.
            get { return "DxGridView"; }
        }
        
        public override BaseView CreateView(GridControl grid)
        {
            return new DxGridView(grid);
        }
        public override BaseViewInfo CreateViewInfo(BaseView view)
        {
            // A view that is not a DxGridView is passed through the cast as null.
            return new DxGridViewInfo(view as DxGridView);
        }

        public override BaseViewHandler CreateHandler(BaseView view)
        {
            return new DxGridHandler(view as DxGridView);
        }
    }
}
