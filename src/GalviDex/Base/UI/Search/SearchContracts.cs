using System;
using System.Windows.Forms;

namespace GalviDex.Base.UI.Search
{
    /// <summary>
    /// A search dialog as its callers see it.
    /// </summary>
    public interface IDXSearch
    {
        SearchContext SearchContext { get; }
        bool ModalView { set; }
        string InitialSearchText { set; }
        event EventHandler<SearchValueEventArgs<object>> DataChanged;
        void SetupPreviewPanel(IDXSearchPreviewPanel previewPanel);
        void DisplayThis(Form mdiParent);
    }

    /// <summary>
    /// A panel shown under the search grid; it is told each time the focused key may have changed.
    /// </summary>
    public interface IDXSearchPreviewPanel
    {
        Control Panel { get; }
        Action<SearchValueEventArgs<object>> PossibleNeedRedraw { get; }
    }

    /// <summary>
    /// Whether the user may change the default and the public saved filters.
    /// </summary>
    public class DxFiltersMenuPermissions
    {
        public DxFiltersMenuPermissions(bool defaultChangeAllowed, bool publicChangeAllowed)
        {
            DefaultChangeAllowed = defaultChangeAllowed;
            PublicChangeAllowed = publicChangeAllowed;
        }

        public bool DefaultChangeAllowed { get; }
        public bool PublicChangeAllowed { get; }
    }

    /// <summary>
    /// Hands out the search dialog of a context; each context's dialog is built once and reused.
    /// </summary>
    public abstract class DXSearchLocatorBase
    {
        private readonly System.Collections.Generic.Dictionary<SearchContext, IDXSearch> _searches = new System.Collections.Generic.Dictionary<SearchContext, IDXSearch>();

        protected abstract IDXSearch GetDxSearch(EntitySearchContext entitySearchContext);

        public IDXSearch Get(EntitySearchContext entitySearchContext)
        {
            if (!_searches.TryGetValue(entitySearchContext.Context, out var search))
            {
                _searches[entitySearchContext.Context] = search = GetDxSearch(entitySearchContext);
                // Kept until the program ends, then disposed: Mono finalizes what is left at exit, and the
                // finalizer of a shown popup menu's editor host fails there (exit code 255).
                Application.ApplicationExit += (_, __) => ((IDisposable)search).Dispose();
            }
            return search;
        }
    }

    /// <summary>
    /// The screen that shows one entity at a time, browsed from a search dialog.
    /// </summary>
    public interface IEntityBrowser
    {
        void EnterEntityBrowseMode(IPrevNextEntitySelector selector, bool bringBrowserToFront);
        void ExitEntityBrowseMode(IPrevNextEntitySelector selector);
        void LoadBrowseData(object entityId);
    }

    public abstract class EntityBrowserLocatorServiceBase
    {
        public abstract IEntityBrowser GetEntityBrowser(SearchContext entityType);
    }

    /// <summary>
    /// A list that an entity browser steps through.
    /// </summary>
    public interface IPrevNextEntitySelector
    {
    }
}
