using GalviDex.Base.UI.Search;

namespace GalviDex.WTToolExport
{
    /// <summary>
    /// The tools' stock states (table RCStates).
    /// </summary>
    public class AdjustableStatesComboBox : CriterionComboBox
    {
        protected override string Query => "SELECT Nr, Name FROM RCStates ORDER BY Nr";
    }
}
