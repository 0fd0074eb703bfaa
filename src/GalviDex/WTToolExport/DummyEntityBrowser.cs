/*
 * Gives the search layer an entity browser that does nothing. The locator service returns a stub
 * for every context, and each browse-mode and load call on it is ignored.
 */
using GalviDex.Base;
using GalviDex.Base.UI.Search;

namespace GalviDex.WTToolExport
{
    public class DummyEntityBrowserLocatorService : EntityBrowserLocatorServiceBase
    {
        public override IEntityBrowser GetEntityBrowser(SearchContext entityType)
        {
            return DummyEntityBrowser.Instance;
        }
    }

    public class DummyEntityBrowser : IEntityBrowser
    {
        /// <summary>
        /// Each read builds a new object, but the class has no fields, so any two instances behave
        /// the same.
        /// </summary>
        public static IEntityBrowser Instance { get { return new DummyEntityBrowser(); } }


        public void EnterEntityBrowseMode(IPrevNextEntitySelector f, bool bringBrowserToFront)
        {
        }

        public void ExitEntityBrowseMode(IPrevNextEntitySelector f)
        {
        }

        public void LoadBrowseData(object entityId)
        {
        }
    }
}
