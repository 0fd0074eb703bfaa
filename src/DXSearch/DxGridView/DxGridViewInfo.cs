namespace DXSearch.DxGridView
{
    /// <summary>
    /// The view info of DxGridView; it draws like the plain grid view.
    /// </summary>
    public class DxGridViewInfo : DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo
    {
        public DxGridViewInfo(DxGridView view) : base(view)
        {
        }
    }
}
