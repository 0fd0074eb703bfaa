using System;
using System.Windows.Forms;

namespace GalviDex.Base
{
    /// <summary>
    /// How one control shows one property of an entity: the control's property (Text, or Value
    /// for a control that has one), the format and the text of a null value.
    /// </summary>
    public class BindingFormat
    {
        public BindingFormat(string dataMember, Control control, string controlProperty = null, string formatString = "G",
                             object nullValue = null, int maxLength = 32767, IFormatProvider formatInfo = null, bool readOnly = false)
        {
            DataMember = dataMember;
            Control = control;
            ControlProperty = controlProperty ?? (control.GetType().GetProperty("Value") != null ? "Value" : "Text");
            FormatString = formatString;
            NullValue = nullValue;
            MaxLength = maxLength;
            FormatInfo = formatInfo;
            ReadOnly = readOnly;
        }

        public string DataMember { get; }
        public Control Control { get; }
        public string ControlProperty { get; }
        public string FormatString { get; }
        public object NullValue { get; }
        public int MaxLength { get; }
        public IFormatProvider FormatInfo { get; }
        public bool ReadOnly { get; }
    }
}
