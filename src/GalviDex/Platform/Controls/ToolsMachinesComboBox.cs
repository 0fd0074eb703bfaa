using GalviDex.Base.UI.Search;

namespace GalviDex.Platform.Controls
{
    /// <summary>
    /// The machines a tool may be meant for (Tools.MachineNr).
    /// </summary>
    public class ToolsMachinesComboBox : CriterionComboBox
    {
        protected override string Query => "SELECT Nr, Name FROM Machines ORDER BY Name";
    }
}
