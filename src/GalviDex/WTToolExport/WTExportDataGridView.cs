using GalviDex.Base.UI.Controls;

namespace GalviDex.WTToolExport
{
    /// <summary>
    /// The entity grid of the export's selection dialogs (SelectionForm.dgv_Entities).
    /// </summary>
    public class WTExportDataGridView : WTDataBoundDataGridViewBase
    {
    }
}
