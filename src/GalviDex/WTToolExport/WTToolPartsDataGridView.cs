/*
 * Shows the parts of a tool in a grid, filled by a join of ToolParts with Parts for one tool
 * number, sorted by part number.
 */
using GalviDex.Base;
using GalviDex.Base.UI.Controls;

namespace GalviDex.WTToolExport
{
    /// <summary>
    /// The parts of a tool (columns Nbr, UNr, Descript, Design, MID, L, D).
    /// </summary>
    public class WTToolPartsDataGridView : WTDataBoundDataGridViewBase
    {
        public WTToolPartsDataGridView()
        {
            // With auto-generation off, the query makes no columns, so only columns defined for
            // the grid appear.
            AutoGenerateColumns = false;
        }

        public void LoadData(WTDataProvider wtdp, int toolNr)
        {
            // Such columns bind by DataPropertyName to the aliases Nbr, UNr and Design or the
            // plain field names.
            ShowTable(wtdp.FillDataTable("SELECT ToolParts.Quantity AS Nbr, Parts.Nr AS UNr, Parts.Descript, Parts.Name AS Design, Parts.MID, Parts.L, Parts.D"
                                         + " FROM ToolParts INNER JOIN Parts ON Parts.Nr = ToolParts.PartNr WHERE ToolParts.ToolNr = @toolNr ORDER BY Parts.Nr",
                                         new[] { "@toolNr" }, new object[] { toolNr }));
        }
    }
}
