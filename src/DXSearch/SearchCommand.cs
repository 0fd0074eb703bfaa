/*
 * Serializable description of a grid search state: grouping fields, sort entries, filter
 * expression, find-panel text and visible columns. It round-trips through JSON with
 * DataContractJsonSerializer, and Equals compares each part. The array properties fall back to
 * empty arrays, so IsEmpty and the match methods can enumerate them without null checks.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using GalviDex.Base;

namespace DXSearch
{
    [DataContract]
    public class SearchCommand: BindableObject
    {
        private string[] _grouping;
        [DataMember]
        public string[] Grouping
        {
            get => _grouping ?? (_grouping = new string[0]);
            set => _grouping = value;
        }

        private string[] _sorting;
        [DataMember]
        public string[] Sorting
        {
            get => _sorting ?? (_sorting = new string[0]);
            set => _sorting = value;
        }
        [DataMember]
        public string Filter;

        private string[] _columns;
        /// <summary>
        /// Columns has no DataMember attribute, so it is left out of the JSON and is empty after
        /// FromJsonString.
        /// </summary>
        public string[] Columns
        {
            get => _columns ?? (_columns = new string[0]);
            set => _columns = value;
        }

        [DataMember]
        public string FindFilter;

        /// <summary>
        /// Null arrays become empty arrays, while filter and find text default to empty strings.
        /// </summary>
        public SearchCommand(string[] groupFields = null, string[] sortFields = null, string filter = "", string findFilter = "", string[] columnNames = null)
        {
            Grouping = groupFields ?? new string[0];
            Sorting = sortFields ?? new string[0];
            Filter = filter;
            FindFilter = findFilter;
            Columns = columnNames ?? new string[0];
        }

        public static SearchCommand GetEmptyCommand()
        {
            return new SearchCommand();
        }

        public string ToJsonString()
        {
            var ms = new MemoryStream();
            var ser = new DataContractJsonSerializer(GetType());
            ser.WriteObject(ms, this);
            byte[] json = ms.ToArray();
            ms.Close();
            // DataContractJsonSerializer writes UTF-8, so the bytes are decoded with the same
            // encoding.
            return Encoding.UTF8.GetString(json, 0, json.Length);
        }

        public static SearchCommand FromJsonString(string json)
        {
            var ms = new MemoryStream(Encoding.UTF8.GetBytes(json));
            var ser = new DataContractJsonSerializer(typeof(SearchCommand));
            // DataContractJsonSerializer does not run the constructor, so a missing Filter or
            // FindFilter stays null, and the array getters supply empty arrays for missing fields.
            var obj = ser.ReadObject(ms) as SearchCommand;
            ms.Close();
            return obj;
        }

        public bool IsEmpty
        {
            get
            {
                // For the texts, null and empty both count as empty.
                return string.IsNullOrEmpty(Filter) && string.IsNullOrEmpty(FindFilter) && !Columns.Any() && !Grouping.Any() && !Sorting.Any();
            }
        }

        public bool GroupMatches(string[] groupStrings)
        {
            // SequenceEqual is order-sensitive, so the same fields grouped in another order do not
            // match; a null argument throws.
            return Grouping.SequenceEqual(groupStrings);
        }

        public bool SortMatches(string[] sortStrings)
        {
            return Sorting.SequenceEqual(sortStrings);
        }

        public bool ColumnsMatches(string[] columnStrings)
        {
            return Columns.SequenceEqual(columnStrings);
        }

        public bool FilterMatches(string filter)
        {
            // Uses string equality, so a null Filter does not match an empty string.
            return Filter == filter;
        }

        public bool FindFilterMatches(string findFilter)
        {
            return FindFilter == findFilter;
        }
        
        /// <summary>
        /// An overload rather than an override of object.Equals; it returns false for null.
        /// </summary>
        public bool Equals(SearchCommand sCmd2)
        {
            return sCmd2  != null && FilterMatches(sCmd2.Filter) && FindFilterMatches(sCmd2.FindFilter) && GroupMatches(sCmd2.Grouping) && SortMatches(sCmd2.Sorting) && ColumnsMatches(sCmd2.Columns);
        }

        public override string ToString()
        {
            return "SearchCommand: " + $"Filter='{Filter}', FindFilter='{FindFilter}', Grouping='{Grouping.ToCsv()}', " +
            $"Sorting='{Sorting.ToCsv()}', Columns='{Columns.ToCsv()}'";
        }

    }
}
