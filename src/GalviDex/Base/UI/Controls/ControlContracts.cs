using System;
using System.Collections.Generic;

namespace GalviDex.Base.UI.Controls
{
    /// <summary>
    /// A control added to a search form's find panel whose value narrows the data the form
    /// loads, e.g. a choice of site.
    /// </summary>
    public interface IPluginControl
    {
        /// <summary>
        /// Shows the given value, as if the user had chosen it.
        /// </summary>
        void SetData(object value);

        /// <summary>
        /// Raised with the new value whenever it changes, by the user or through SetData.
        /// </summary>
        event EventHandler<SearchValueEventArgs<object>> DataChanged;
    }

    /// <summary>
    /// A screen that shows extra command controls given by its caller.
    /// </summary>
    public interface ICommandControlContainer
    {
    }

    /// <summary>
    /// A command control was clicked: its name, the key of the focused row and the keys of all
    /// the rows shown.
    /// </summary>
    public class ControlCommandEventArgs : EventArgs
    {
        public ControlCommandEventArgs(string commandName, object selectedId, IEnumerable<object> displayedIds)
        {
            CommandName = commandName;
            SelectedId = selectedId;
            DisplayedIds = displayedIds;
        }

        public string CommandName { get; }
        public object SelectedId { get; }
        public IEnumerable<object> DisplayedIds { get; }
    }
}
