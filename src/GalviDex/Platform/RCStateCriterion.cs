using System;
using GalviDex.Base.UI.Search;

namespace GalviDex.Platform
{
    /// <summary>
    /// The tool's stock state (Tools.RCState, table RCStates) is the chosen one; AllStates lets
    /// every state through.
    /// </summary>
    public class RCStateCriterion : IntValueCriterion
    {
        public RCStateCriterion(string fieldName) : base(fieldName)
        {
        }

        public bool AllStates
        {
            get { return All; }
            set { All = value; }
        }
    }

    /// <summary>
    /// The stock-state criterion in VALVIVIA mode, where states 1 and 2 count as one: choosing
    /// either lets both through.
    /// </summary>
    public class RCState1or2Criterion : RCStateCriterion
    {
        public RCState1or2Criterion(string fieldName) : base(fieldName)
        {
        }

        public override string GetCondition(Func<object, string> addParameter)
        {
            if (!All && (Value == 1 || Value == 2))
                return $"{FieldName} IN ({addParameter(1)}, {addParameter(2)})";
            return base.GetCondition(addParameter);
        }
    }
}
