// Stand-in for the drawing viewer under the name GalviDex.Base.UI.Controls.AxWTComp, which the
// older tool selection dialog (ToolSelectionForm) uses: the same ActiveX viewer as
// GalviDex.SDKx32.UI.Controls.AxWTComp, so it is that stand-in.
namespace GalviDex.Base.UI.Controls
{
    public class AxWTComp : GalviDex.SDKx32.UI.Controls.AxWTComp
    {
    }
}
