using System.Windows.Forms;

namespace GalviDex.Base.UI.Controls
{
    /// <summary>
    /// The application's grid; the designer gives it the WTDataGridView cell styles.
    /// </summary>
    public class WTDataGridView : DataGridView
    {
    }

    /// <summary>
    /// The cell style of the application's grids.
    /// </summary>
    public class WTDataGridViewCellStyle : DataGridViewCellStyle
    {
    }

    /// <summary>
    /// The cell style of the even (alternating) rows of the application's grids.
    /// </summary>
    public class WTDataGridViewEvenRowsCellStyle : DataGridViewCellStyle
    {
    }
}
