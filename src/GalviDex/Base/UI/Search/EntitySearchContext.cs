using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace GalviDex.Base.UI.Search
{
    public enum SearchMode
    {
        Selection,
        SimpleSelection,
        Browse
    }

    /// <summary>
    /// Everything a search dialog needs to know about one kind of entity: where its rows come
    /// from, its key column, how it is printed and browsed, and the current mode and value.
    /// </summary>
    public class EntitySearchContext : INotifyPropertyChanged
    {
        public EntitySearchContext(SearchContext context, string keyFieldName, DataSourceProvider dataSourceProvider,
                                   ReportTreeLocation reportTreeLocation, string printKeyFieldName, IdsToPrintIdsMapper idsToPrintIdsMapper,
                                   SearchContext browsingContext, DataSourceContext dataSourceContext, CustomColumnFormats customColumnFormats)
        {
            Context = context;
            KeyFieldName = keyFieldName;
            DataSourceProvider = dataSourceProvider;
            ReportTreeLocation = reportTreeLocation;
            PrintKeyFieldName = printKeyFieldName;
            IdsToPrintIdsMapper = idsToPrintIdsMapper;
            BrowsingContext = browsingContext;
            DataSourceContext = dataSourceContext;
            CustomColumnFormats = customColumnFormats;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public SearchContext Context { get; }
        public string KeyFieldName { get; }
        public DataSourceProvider DataSourceProvider { get; }
        public ReportTreeLocation ReportTreeLocation { get; }
        public string PrintKeyFieldName { get; }
        public IdsToPrintIdsMapper IdsToPrintIdsMapper { get; }
        public SearchContext BrowsingContext { get; }
        public DataSourceContext DataSourceContext { get; }
        public CustomColumnFormats CustomColumnFormats { get; }

        /// <summary>
        /// A filter in the dialog's filter language that every search of this context keeps.
        /// </summary>
        public string PersistentCriteria { get; set; }

        /// <summary>
        /// The help topic of the search: its context's number.
        /// </summary>
        public int HelpContextId => (int)Context;

        /// <summary>
        /// The key of the entity to show first, then of the one last selected.
        /// </summary>
        public object Value { get; set; }

        private SearchMode _mode;

        public SearchMode Mode
        {
            get { return _mode; }
            set
            {
                if (_mode == value)
                    return;
                _mode = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Mode)));
            }
        }

        public EntitySearchContext SwitchTo(SearchMode mode)
        {
            Mode = mode;
            return this;
        }

        /// <summary>
        /// The entity whose changes concern a search of the given context: matching parts are parts.
        /// </summary>
        public static SearchContext GetEntityContext(SearchContext context)
        {
            return context == SearchContext.MatchingPart || context == SearchContext.MatchingPartForTool ? SearchContext.Part : context;
        }
    }

    /// <summary>
    /// Names the data set a provider loads, e.g. "Tools".
    /// </summary>
    public class DataSourceContext
    {
        public DataSourceContext(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString() => Name;
    }

    /// <summary>
    /// Loads the rows of a search; the functions it hands out run off the UI thread.
    /// </summary>
    public class DataSourceProvider
    {
        private readonly Func<DataSourceContext, object, object> _load;
        private object _pluginValue;

        /// <param name="load">Loads the rows of a data source context, given a plug-in control's value or null.</param>
        public DataSourceProvider(Func<DataSourceContext, object, object> load)
        {
            _load = load;
        }

        /// <summary>
        /// Loads with the plug-in value last given, so a reload keeps the plug-in's filter.
        /// </summary>
        public Func<object> GetDataSourceFunc(DataSourceContext context)
        {
            return GetDataSourceFunc(context, _pluginValue);
        }

        public Func<object> GetDataSourceFunc(DataSourceContext context, object pluginValue)
        {
            _pluginValue = pluginValue;
            return () => _load(context, pluginValue);
        }
    }

    /// <summary>
    /// Where the reports of an entity are found in the report engine's tree.
    /// </summary>
    public class ReportTreeLocation
    {
        public ReportTreeLocation(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public override string ToString() => Path;
    }

    /// <summary>
    /// Turns the keys of displayed rows into the ids the reports take; by default they are the same.
    /// </summary>
    public class IdsToPrintIdsMapper
    {
        private readonly Func<object, object> _map;

        public IdsToPrintIdsMapper(Func<object, object> map = null)
        {
            _map = map ?? (id => id);
        }

        public IEnumerable<object> Map(IEnumerable<object> ids)
        {
            return ids.Select(_map);
        }
    }

    public class CustomColumnFormat
    {
        public CustomColumnFormat(string fieldName, string formatString)
        {
            FieldName = fieldName;
            FormatString = formatString;
        }

        public string FieldName { get; }
        public string FormatString { get; }
    }

    public class CustomColumnFormats : List<CustomColumnFormat>
    {
    }
}
