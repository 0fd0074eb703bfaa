/*
 * Single static entry point that hides the DXSearchForm type behind IDXSearch. The optional print,
 * export and help services are passed through unchanged and default to null.
 */
using GalviDex.Base.UI.Search;

namespace DXSearch
{
    public class DxSearchFactory
    {
        public static global::GalviDex.Base.UI.Search.IDXSearch GetDxSearch(EntitySearchContext entitySearchContext, DxFiltersMenuPermissions dxFiltersMenuPermissions, global::GalviDex.Base.IPrint printService = null, global::GalviDex.Base.IExport exportService = null, global::GalviDex.Base.IHelp helpService = null)
        {
            return new DXSearchForm(entitySearchContext, dxFiltersMenuPermissions, printService, exportService, helpService);
        }
    }
}
