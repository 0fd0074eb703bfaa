using System;

namespace GalviDex.Base.UI.Controls
{
    /// <summary>
    /// A list control as commands see it: whether an item is selected, and when that may change.
    /// </summary>
    public interface IItemSelector
    {
        event EventHandler SelectedItemChanged;

        bool IsItemSelected { get; }
    }
}
