using System;
using GalviDex.Base.UI.Search;

namespace GalviDex.Platform
{
    /// <summary>
    /// The criteria of the tool selection over the tools with their stock state text and number
    /// of duplicates; its state criterion may be an RCState1or2Criterion. The criterion on
    /// MatClassNr asks for tools with cutting data for that material class.
    /// </summary>
    public class ToolSelectionWithStates1or2CriteriaSet : DVCriteriaSet
    {
        public ToolSelectionWithStates1or2CriteriaSet()
        {
            QueryTemplate = "SELECT Tools.DMC, Tools.CLength, Tools.CRadius, Tools.CArc, Tools.LColl, Tools.Nr AS ID, Tools.Descript, Tools.Name AS Design,"
                            + " RCStates.Name AS StockStateText, (SELECT COUNT(*) FROM ToolDuplos WHERE ToolDuplos.ToolNr = Tools.Nr) AS DuplosUsed"
                            + " FROM Tools LEFT JOIN RCStates ON RCStates.Nr = Tools.RCState";
        }

        protected override string GetCondition(Criterion criterion, Func<object, string> addParameter)
        {
            var condition = base.GetCondition(criterion, addParameter);
            if (condition != null && criterion.FieldName == "MatClassNr")
                return "EXISTS (SELECT 1 FROM CutData WHERE CutData.ToolNr = Tools.Nr AND CutData." + condition + ")";
            return condition;
        }
    }
}
