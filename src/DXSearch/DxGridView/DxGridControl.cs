/*
 * Grid control whose default view is created by the name "DxGridView", which resolves through the
 * registrator added alongside the standard views.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;

namespace DXSearch.DxGridView
{
    public class DxGridControl : GridControl
    {
        protected override BaseView CreateDefaultView()
        {
            return CreateView("DxGridView");
        }

        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            // The base registrations are kept so that the built-in views can still be created by
            // name.
            base.RegisterAvailableViewsCore(collection);
            collection.Add(new DxGridViewInfoRegistrator());
        }
    }
}
