using System.Windows.Forms;

namespace GalviDex.Base.UI.Search
{
    /// <summary>
    /// Hands the entities found in a search form to the entity browser of their kind, which
    /// WTForm.EntityBrowserLocator finds. Without a locator, a browser or a browsing context
    /// (NONE) nothing happens.
    /// </summary>
    public static class WTSearchForm
    {
        private static IEntityBrowser GetBrowser(SearchContext browsingContext)
        {
            return browsingContext == SearchContext.NONE ? null : WTForm.EntityBrowserLocator?.GetEntityBrowser(browsingContext);
        }

        /// <summary>
        /// Puts the browser into browse mode over the search form's list, leaving the search
        /// form in front.
        /// </summary>
        public static void RequestEntityBrowse(Form searchForm, SearchContext browsingContext)
        {
            GetBrowser(browsingContext)?.EnterEntityBrowseMode(searchForm as IPrevNextEntitySelector, false);
        }

        /// <summary>
        /// Puts the browser into browse mode over the search form's list and shows the entity
        /// with the given key in it.
        /// </summary>
        public static void RequestEntityBrowse(Form searchForm, SearchContext browsingContext, object value, bool bringBrowserToFront)
        {
            var browser = GetBrowser(browsingContext);
            if (browser == null)
            {
                return;
            }

            browser.EnterEntityBrowseMode(searchForm as IPrevNextEntitySelector, bringBrowserToFront);
            browser.LoadBrowseData(value);
        }

        /// <summary>
        /// Only a browser that is a visible control on screen takes over: it enters browse mode
        /// and true is returned. Otherwise false, and the caller handles the selection itself.
        /// </summary>
        public static bool RequestEntityBrowseIfBrowserExistsAndActive(Form searchForm, SearchContext browsingContext)
        {
            if (!(GetBrowser(browsingContext) is Control browserControl) || !browserControl.Visible)
            {
                return false;
            }

            ((IEntityBrowser)browserControl).EnterEntityBrowseMode(searchForm as IPrevNextEntitySelector, false);
            return true;
        }
    }
}
