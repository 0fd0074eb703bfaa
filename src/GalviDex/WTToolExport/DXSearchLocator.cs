/*
 * Gets the search dialog for an entity search context from DxSearchFactory, passing two true
 * filter-menu flags, the print instance, null and the help instance.
 */
using System.Windows.Forms;
using DXSearch;
using GalviDex.Base;
using GalviDex.Base.UI.Search;
using GalviDex.Platform;
using GalviDex.Platform.Search;

namespace GalviDex.WTToolExport
{
    public class DXSearchLocator : DXSearchLocatorBase
    {
        protected override IDXSearch GetDxSearch(EntitySearchContext entitySearchContext)
        {
            return DxSearchFactory.GetDxSearch(entitySearchContext, new DxFiltersMenuPermissions(true, true), WTPrint.GetInstance(), null, WTHelp.Instance);
        }
    }
}
