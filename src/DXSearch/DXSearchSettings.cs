/*
 * Holds the shared grid layout options for saving and restoring search layouts, storing data
 * settings but not visual options.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using GalviDex.Base;
using GalviDex.Base.UI.Search;
using System.Windows.Forms;

namespace DXSearch
{
     internal static class DXSearchSettings
    {
        internal static readonly OptionsLayoutBase GridviewSaveRestoreOptions = new OptionsLayoutGrid() { StoreDataSettings = true, StoreVisualOptions = false};
    }

}
