/*
 * Extension methods that capture a GridView's state, either as a SearchCommand with grouping,
 * sorting, filter, find text and visible columns or as a layout XML string, and restore that
 * layout. The ActiveFilterString property inside the XML gets special handling. On restore its
 * macros are replaced through SettingsMacros before the layout is applied. On save the expanded
 * filter is swapped back for the caller's version that still holds the macros. SaveFilter stores
 * both captures in a SearchFilter and writes it to the database.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Security;
using GalviDex.Base;
using static GalviDex.Base.StringExtensions;

namespace DXSearch
{

    internal static class DataGridExtensions
    {
        /// <summary>
        /// Delimits the ActiveFilterString value in the layout XML; a SplitOnce result of one
        /// element is treated as "not found", otherwise element 1 is the text between the markers.
        /// </summary>
        private const string WT_XML_ELEMENT_ACTIVE_FILTER_STRING_START = "<property name=\"ActiveFilterString\">";
        private const string WT_XML_ELEMENT_ACTIVE_FILTER_STRING_END = "</property>";

        private static string[] GetGroupingArray(this GridView view)
        {
            return view.GroupedColumns.Select(col => col.FieldName ?? "").ToArray();
        }

        private static string[] GetSortingArray(this GridView view)
        {
            // Only sorted columns are included, each as "index field order", e.g. "0 Name
            // Ascending".
            return view.Columns.Where(col => col.SortIndex > -1)
                .Select(col => string.Format("{0} {1} {2}", col.SortIndex, col.FieldName, col.SortOrder)).ToArray();
        }

        private static string GetFilterString(this GridView view)
        {
            return view.ActiveFilterString;
        }

        private static string[] GetColumnsArray(this GridView view)
        {
            // Each visible column becomes "name(width)", e.g. "colName(120)".
            return view.VisibleColumns.Select(col => string.Format("{0}({1})", col.Name, col.Width)).ToArray();
        }

        internal static SearchCommand GetSearchCommand(this GridView view)
        {
            return new SearchCommand(GetGroupingArray(view), GetSortingArray(view), GetFilterString(view), view.FindFilterText, GetColumnsArray(view));
        }

        internal static string GetXmlInfo(this GridView view)
        {
            MemoryStream ms = new MemoryStream();
            view.SaveLayoutToStream(ms, DXSearchSettings.GridviewSaveRestoreOptions);
            // The stream must be rewound after saving, otherwise ReadToEnd starts at the end and
            // returns an empty string.
            ms.Position = 0;
            StreamReader reader = new StreamReader(ms);
            return reader.ReadToEnd();
        }

        internal static void ApplyXmlInfo(this GridView view, string xmlInfo)
        {
            MemoryStream ms = new MemoryStream();
            StreamWriter writer = new StreamWriter(ms);
            // AutoFlush pushes the written text into the stream before it is rewound and read by
            // the restore.
            writer.AutoFlush = true;
            writer.Write(TryReplaceMacros(xmlInfo));
            ms.Position = 0;
            // Every column is hidden before the restore, so column visibility comes from the saved
            // layout rather than from the grid's current state.
            view.Columns.ForEach(c => c.Visible = false);
            view.RestoreLayoutFromStream(ms, DXSearchSettings.GridviewSaveRestoreOptions);
        }

        internal static void SaveFilter(this GridView view, SearchFilter filter, string activeFilterStringWithMacros)
        {
            filter.Command = view.GetSearchCommand();

            //original xmlInfo might contain macros which are stored in ActiveFilterString. this would lead to no macro evaluation when checking filter.xmlinfo. So we change it back to the version with macros.
            filter.XmlInfo = GetXmlInfoWithRestoredMacros(view.GetXmlInfo(), activeFilterStringWithMacros);

            filter.IsMatching = true;
            filter.DBUpdate();
        }

        private static string TryReplaceMacros(string xmlLayout)
        {
            string[] afsxml = xmlLayout.SplitOnce(WT_XML_ELEMENT_ACTIVE_FILTER_STRING_START, WT_XML_ELEMENT_ACTIVE_FILTER_STRING_END);
            if (afsxml.Length != 1)
            {
                // The parts are rejoined only when a replacement was made; otherwise the original
                // layout is returned unchanged.
                if (SettingsMacros.TryReplaceMacros(ref afsxml[1]))
                {
                    return string.Join("", afsxml);
                }
            }
            return xmlLayout;
        }
        private static string GetXmlInfoWithRestoredMacros(string xmlLayout, string activeFilterStringWithMacros)
        {
            string[] afsxml = xmlLayout.SplitOnce(WT_XML_ELEMENT_ACTIVE_FILTER_STRING_START, WT_XML_ELEMENT_ACTIVE_FILTER_STRING_END);
            if (afsxml.Length == 1)
            {
                return xmlLayout;
            }

            // The filter is stored as an XML element value, so it is escaped, e.g. "<" becomes
            // "&lt;".
            afsxml[1] = SecurityElement.Escape(activeFilterStringWithMacros);
            // The markers are kept in the other parts, so joining them restores the full XML with
            // the new filter value.
            return string.Join("", afsxml);
        }

        /// <summary>
        /// Yields lazily, reading the grid when enumerated; indices 0 to DataRowCount-1 are data
        /// row handles, so group rows are not included.
        /// </summary>
        public static IEnumerable<object> GetKeyIds(this GridView gridView, string keyName)
        {
            for (int i = 0; i < gridView.DataRowCount; i++)
            {
                yield return gridView.GetRowCellValue(i, keyName);
            }
        }
    }
 }
