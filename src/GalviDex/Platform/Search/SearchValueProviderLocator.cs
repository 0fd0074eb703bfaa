using System.Collections.Generic;
using System.Linq;
using DXSearch;
using GalviDex.Base;
using GalviDex.Base.UI.Search;
using GalviDex.wtxdata.BL.Base;

namespace GalviDex.Platform.Search
{
    /// <summary>
    /// Finds the lookup dialog that picks a search value for a field. A field that names an
    /// entity (ToolNr in the duplicate search) is picked in that entity's search dialog; every
    /// other field is filtered the grid's own way.
    /// </summary>
    public class SearchValueProviderLocator<T> : IWTXResultProviderLocator<T>
    {
        private static readonly Dictionary<string, SearchContext> EntityFields = new Dictionary<string, SearchContext>
        {
            { "ToolNr", SearchContext.Tool },
        };

        private readonly Dictionary<SearchContext, IDXSearch> dialogs = new Dictionary<SearchContext, IDXSearch>();

        public IEnumerable<string> GetSupportedProviderKeys()
        {
            return typeof(T) == typeof(string) ? EntityFields.Keys.ToList() : Enumerable.Empty<string>();
        }

        public IWTXResultProvider<T> GetWtxResultProvider(string key)
        {
            if (typeof(T) != typeof(string) || key == null || !EntityFields.TryGetValue(key, out var context))
            {
                return null;
            }

            return (IWTXResultProvider<T>)new EntityKeyProvider(this, context);
        }

        /// <summary>
        /// Opens the entity's own search dialog (one per locator and entity, reused, apart from
        /// the main window's) and gives the key of the picked row as text; closing it without a
        /// pick gives Fail.
        /// </summary>
        private class EntityKeyProvider : IWTXResultProvider<string>
        {
            private readonly SearchValueProviderLocator<T> locator;
            private readonly SearchContext context;

            public EntityKeyProvider(SearchValueProviderLocator<T> locator, SearchContext context)
            {
                this.locator = locator;
                this.context = context;
            }

            public WTXResult<string> GetResult()
            {
                if (!locator.dialogs.TryGetValue(context, out var search))
                {
                    var entitySearchContext = DXEntitySearchContextProvider.Instance.GetEntitySearchContext(context).SwitchTo(SearchMode.SimpleSelection);
                    locator.dialogs[context] = search = DxSearchFactory.GetDxSearch(entitySearchContext, new DxFiltersMenuPermissions(false, false));
                    // Kept until the program ends (see DXSearchLocatorBase.Get).
                    System.Windows.Forms.Application.ApplicationExit += (_, __) => ((System.IDisposable)search).Dispose();
                }

                object picked = null;
                System.EventHandler<SearchValueEventArgs<object>> onPicked = (_, e) => picked = e.Value;
                search.DataChanged += onPicked;
                try
                {
                    search.ModalView = true;
                    search.DisplayThis(null);
                }
                finally
                {
                    search.DataChanged -= onPicked;
                }

                return picked == null
                    ? new WTXResult<string>(WTResult.Fail, "No " + context + " picked", null)
                    : new WTXResult<string>(System.Convert.ToString(picked, System.Globalization.CultureInfo.InvariantCulture));
            }
        }
    }
}
