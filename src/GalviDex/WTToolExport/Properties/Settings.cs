/*
 * Adds six user-scoped integer settings to the partial Settings class: a sorted column index and a
 * sort order for each of three grids. Each property reads and writes the settings indexer under
 * its own key and casts the stored object to int. The defaults, -1 for the index and 0 for the
 * order, mean no sorted column and no sort. Changes persist only when Save is called, which
 * SelectionForm does on closing.
 */
namespace GalviDex.WTToolExport.Properties {
    
    
    /// <summary>
    /// The sort orders of the tool selection dialog's detail grids (parts, cut data, duplicates),
    /// next to the entries of Settings.Designer.cs.
    /// </summary>
    internal sealed partial class Settings {
        
        /// <summary>
        /// User-scoped, so each user keeps an own value writable at run time; -1 lies outside any
        /// column index, which RestoreSortOrder ignores.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int dgvToolParts_SortedColumnIndex {
            get {
                // The key string must match the property name exactly, or the indexer throws
                // SettingsPropertyNotFoundException.
                return ((int)(this["dgvToolParts_SortedColumnIndex"]));
            }
            set {
                this["dgvToolParts_SortedColumnIndex"] = value;
            }
        }
        
        /// <summary>
        /// 0 is SortOrder.None, so a new user's grid keeps its loaded order.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int dgvToolParts_SortOrder {
            get {
                return ((int)(this["dgvToolParts_SortOrder"]));
            }
            set {
                this["dgvToolParts_SortOrder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int dgvCutData_SortedColumnIndex {
            get {
                return ((int)(this["dgvCutData_SortedColumnIndex"]));
            }
            set {
                this["dgvCutData_SortedColumnIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int dgvCutData_SortOrder {
            get {
                return ((int)(this["dgvCutData_SortOrder"]));
            }
            set {
                this["dgvCutData_SortOrder"] = value;
            }
        }
        
        /// <summary>
        /// The same index and order pair for the duplicates grid; the key strings, not any grid's
        /// name, decide which stored value is read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int toolDuplos_SortedColumnIndex {
            get {
                return ((int)(this["toolDuplos_SortedColumnIndex"]));
            }
            set {
                this["toolDuplos_SortedColumnIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int toolDuplos_SortOrder {
            get {
                return ((int)(this["toolDuplos_SortOrder"]));
            }
            set {
                this["toolDuplos_SortOrder"] = value;
            }
        }
    }
}
