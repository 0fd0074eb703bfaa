using System.ComponentModel;
using System.Data;

namespace GalviDex.Platform.WTEntities
{
    /// <summary>
    /// The rows of a tool's bill of materials, as the preview's grid binds them.
    /// </summary>
    public class BindingToolPartList : BindingList<DataRowView>
    {
    }

    /// <summary>
    /// The duplicates of a tool, as the preview's grid binds them.
    /// </summary>
    public class AvailableToolDuplosList : BindingList<DataRowView>
    {
    }
}
