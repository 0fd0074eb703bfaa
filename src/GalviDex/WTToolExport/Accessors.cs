using System;
using GalviDex.Base;
using GalviDex.Base.UI.Search;

namespace GalviDex.WTToolExport
{
    /// <summary>
    /// The main window's reads of the tool database.
    /// </summary>
    public interface IWTDatabaseAccessor
    {
        bool IsDataAvailable(WTDataProvider wtdp, string query);
        T GetScalar<T>(WTDataProvider wtdp, string query, string[] fields, object[] values, T defaultValue);
    }

    /// <summary>
    /// Runs the CAM interface program and returns its exit code.
    /// </summary>
    public interface ICAMAppLauncher
    {
        int Launch(string appPath, string commandLineParams);
    }

    /// <summary>
    /// Opens the search dialog of a context and tells which context a dialog belongs to.
    /// </summary>
    public interface ISearchFormAccessor
    {
        EntitySearchContext GetEntitySearchContext(SearchContext searchContext);
        void Open(EntitySearchContext context, string searchText, EventHandler<SearchValueEventArgs<object>> dataSelected, IDXSearchPreviewPanel previewPanel);
        SearchContext? RetrieveSearchContext(object dxSearchForm);
    }
}
