using GalviDex.Base.UI.Search;

namespace GalviDex.Platform.Controls
{
    /// <summary>
    /// The tool classes (table Classes).
    /// </summary>
    public class ClassesComboBox : CriterionComboBox
    {
        protected override string Query => "SELECT Nr, Name FROM Classes ORDER BY Name";
    }
}
