using System.Collections.Generic;
using GalviDex.Base;
using GalviDex.Base.UI.Search;

namespace GalviDex.Platform.Search
{
    /// <summary>
    /// The search contexts of the entities this program searches, each reading its rows from
    /// the tool database.
    /// </summary>
    public class DXEntitySearchContextProvider
    {
        public static DXEntitySearchContextProvider Instance { get; } = new DXEntitySearchContextProvider();

        private static readonly Dictionary<SearchContext, (string Key, string Sql)> Sources = new Dictionary<SearchContext, (string, string)>
        {
            { SearchContext.Tool, ("Nr", "SELECT Nr, Name, Descript, DMC, Length, CRadius FROM Tools") },
            { SearchContext.ToolList, ("Nr", "SELECT Nr, Name, Descript FROM ToolLists") },
            { SearchContext.Machine, ("Nr", "SELECT Nr, Name, Descript FROM Machines") },
            { SearchContext.ToolDuplo, ("ID", "SELECT ToolDuplos.ID, ToolDuplos.ToolNr, Tools.Name, ToolDuplos.DuploNr, ToolDuplos.Descript FROM ToolDuplos INNER JOIN Tools ON Tools.Nr = ToolDuplos.ToolNr") },
        };

        /// <summary>
        /// A new context each time, so a caller may change its mode and value.
        /// </summary>
        public EntitySearchContext GetEntitySearchContext(SearchContext context)
        {
            var source = Sources[context];
            var provider = new DataSourceProvider((dataSourceContext, pluginValue) => WTDataProvider.WTDP.FillDataTable(source.Sql));
            return new EntitySearchContext(context, source.Key, provider, new ReportTreeLocation(context.ToString()), source.Key,
                                           new IdsToPrintIdsMapper(), SearchContext.NONE, new DataSourceContext(context.ToString()), new CustomColumnFormats());
        }
    }
}
