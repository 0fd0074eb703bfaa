/*
 * A saved search filter is stored as a row of the "Filters" table. Each user's ordering of the
 * filters is kept as rows in "FiltersOrder", mirrored in a static list that is loaded once. The
 * sign of ContextAsInt marks a default filter, and its absolute value is the SearchContext.
 * Ownership is default, public (no user) or private (a user id). Insert, load and delete keep the
 * order rows and the cached list in step. Matching flags compare the filter's command against a
 * current command. Filters also round-trip through a "wtflt" URI.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using GalviDex.Base;
using GalviDex.Base.UI.Search;
using StringExtensions = GalviDex.Base.StringExtensions;

namespace DXSearch
{
    [DBTable(DBTableName = "Filters", DBKeyFieldName = "Id")]
    public class SearchFilter : WTDataBoundWithNoAutoKey, IClipboardable
    {
        /// <summary>
        /// Read once when the type is initialized, so every ownership, position and visibility
        /// check in this class uses that user id.
        /// </summary>
        private static readonly int WTUserId = WTApplication.WTUserId;

        public SearchFilter()
        {
            Command = SearchCommand.GetEmptyCommand();
        }

        public SearchFilter(SearchCommand searchCommand)
        {
            Command = searchCommand;
        }

        private int _Id;

        [DBFieldInt]
        public int Id
        {
            get { return _Id; }
            set { SetField(ref _Id, value); }
        }

        private int? _AppUserId;

        [DBFieldNullableInt]
        public int? AppUserId
        {
            get { return _AppUserId; }
            set { SetField(ref _AppUserId, value); }
        }

        public string DisplayedUserName
        {
            // Default filters are not public, so they also show as "User {AppUserId}"; a private
            // filter with AppUserId 7 shows "User 7".
            get
            {
                if (!IsPublic)
                    return $"User {AppUserId}";

                return "Public";
            }
        }

        public SearchContext Context
        {
            // The setter keeps the current sign: with ContextAsInt -3 (default), setting Context
            // to 5 stores -5. A zero value counts as positive, and a context of 0 cannot carry the
            // default flag because -0 is 0.
            get { return (SearchContext)Math.Abs(contextAsInt); }
            set { ContextAsInt = ((int)value) * Math.Sign(ContextAsInt == 0 ? 1 : ContextAsInt); }
        }

        private int contextAsInt;

        [DBFieldInt(DBFieldName = "Context")]
        public int ContextAsInt
        {
            get { return contextAsInt; }
            set { SetField(ref contextAsInt, value); }
        }

        public bool IsDefault
        {
            get { return ContextAsInt < 0; }
            set
            {
                // The sign is flipped only when the requested flag differs from the current one,
                // so assigning the same value twice leaves ContextAsInt unchanged.
                if (value ^ IsDefault)
                    ContextAsInt = -ContextAsInt;
            }
        }

        public bool IsPublic
        {
            // A filter without a user that is marked default counts as default, not public.
            get { return !IsDefault && !AppUserId.HasValue; }
            set
            {
                // Only true can be assigned; it clears the default flag and the owner.
                if (!value)
                    throw new InvalidOperationException("Not expecting assigning IsPublic to false");

                IsDefault = false;
                AppUserId = null;
            }
        }

        public bool IsPrivate
        {
            get { return !IsDefault && !IsPublic; }
            set
            {
                // Only true can be assigned; it clears the default flag and makes the current user
                // the owner.
                if (!value)
                    throw new InvalidOperationException("Not expecting assigning IsPrivate to false");

                IsDefault = false;
                AppUserId = WTUserId;
            }
        }

        private const uint DefaultGroupBit = 0b10000000_00000000_00000000_00000000; // 0x80000000(hex) or 2147483648(base 10) or 2^31
        private string _Caption;

        [DBFieldString]
        public string Caption
        {
            get { return _Caption; }
            set { SetField(ref _Caption, value, CAPTION_TOKEN); }
        }

        public int Position { get; private set; }

        /// <summary>
        /// The current user's order record for this filter in the cached list, or null when none
        /// exists.
        /// </summary>
        private SearchFilterPosition FilterPosition
        {
            get
            {
                return SearchFilterPosition.allPositions.FirstOrDefault(fPos => fPos.AppUserId == WTUserId && fPos.FilterId == Id);
            }
        }

        const int NewDefaultPosition = 0;

        /// <summary>
        /// Returns 0 when the user has no order records, otherwise one past the highest; positions
        /// 0, 2 and 5 give 6.
        /// </summary>
        public static int GetNextPosition()
        {
            if (!SearchFilterPosition.allPositions.Any(fPos => fPos.AppUserId == WTUserId))
                return NewDefaultPosition;

            return SearchFilterPosition.allPositions.Where(fPos => fPos.AppUserId == WTUserId).Max(fPos => fPos.Position) + 1;
        }

        public override int DBInsert()
        {
            var res = base.DBInsert();
            // The order row is written only after the filter row is inserted. A public filter
            // (null AppUserId) gets its position recorded under the current user.
            if (res > 0)
                SearchFilterPosition.AddNewPosition(AppUserId ?? WTUserId, Id, Position);

            return res;
        }

        public override void FillDataFromSource(DataRow dr)
        {
            base.FillDataFromSource(dr);
            // A filter loaded without an order record for the current user gets one inserted at
            // position 0, so loading can write to the database.
            Position = FilterPosition?.Position ?? SearchFilterPosition.AddNewPosition(WTUserId, Id, NewDefaultPosition);
        }

        public override int DBDelete()
        {
            // Order rows of every user are removed before the filter row itself.
            SearchFilterPosition.DeletePositions(Id);
            return base.DBDelete();
        }

        /// <summary>
        /// Throws if the given user has no order record for this filter, because
        /// SearchFilterPosition.UpdatePosition uses First.
        /// </summary>
        public void UpdatePosition(int sortingAppUserId, int newPosition)
        {
            Position = newPosition;
            SearchFilterPosition.UpdatePosition(sortingAppUserId, Id, newPosition);
        }

        /// <summary>
        /// Positions follow array order starting at groupNo, so three filters with groupNo 10 get
        /// 10, 11 and 12 for the current user.
        /// </summary>
        public static void ReorderPositions(SearchFilter[] filters, int groupNo = 0)
        {
            for (int i = 0; i < filters.Length; i++)
                filters[i].UpdatePosition(WTUserId, groupNo + i);
        }

        private string _XmlInfo;
        [DBFieldString]
        public string XmlInfo
        {
            get { return _XmlInfo; }
            set { SetField(ref _XmlInfo, value); }
        }

        /// <summary>
        /// Never null after either constructor runs; the parameterless one starts from an empty
        /// command.
        /// </summary>
        public SearchCommand Command;

        public bool IsEmpty
        {
            get { return Command.IsEmpty; }
        }

        public string CommandText
        {
            get
            {
                return Command.ToJsonString();
            }
        }

        /// <summary>
        /// The matching flags start as true, so a filter counts as matching until CheckMatching
        /// says otherwise.
        /// </summary>
        private bool _isFilterMatching = true;

        // True if this filter is satisfied by the provided MatchingFilter, otherwise false
        public bool IsFilterMatching
        {
            get { return _isFilterMatching; }
            set { SetField(ref _isFilterMatching, value); }
        }

        private bool _isFindFilterMatching = true;
        public bool IsFindFilterMatching
        {
            get { return _isFindFilterMatching; }
            set { SetField(ref _isFindFilterMatching, value); }
        }

        private bool _isDataLayoutMatching = true;
        public bool IsDataLayoutMatching
        {
            get { return _isDataLayoutMatching; }
            set { SetField(ref _isDataLayoutMatching, value); }
        }

        private bool _isColumnLayoutMatching = true;
        public bool IsColumnLayoutMatching
        {
            get { return _isColumnLayoutMatching; }
            set { SetField(ref _isColumnLayoutMatching, value); }
        }

        private bool _isMatching = true;
        public bool IsMatching
        {
            get { return _isMatching; }
            set
            {
                // Setting this to true resets all four part flags to true; setting it to false
                // leaves them as they are.
                if (SetField(ref _isMatching, value) && value)
                    IsDataLayoutMatching = IsFilterMatching = IsFindFilterMatching = IsColumnLayoutMatching = true;
            }
        }

        public void CheckMatching(SearchCommand matchingSearchCommand)
        {
            // A null command only clears IsMatching and leaves the part flags from the last check
            // unchanged.
            if (matchingSearchCommand == null)
            {
                IsMatching = false;
                return;
            }
            IsFilterMatching = Command.FilterMatches(matchingSearchCommand.Filter);
            IsFindFilterMatching = Command.FindFilterMatches(matchingSearchCommand.FindFilter);
            // Grouping and sorting are judged together as one data layout flag.
            IsDataLayoutMatching = Command.GroupMatches(matchingSearchCommand.Grouping) && Command.SortMatches(matchingSearchCommand.Sorting);
            IsColumnLayoutMatching = Command.ColumnsMatches(matchingSearchCommand.Columns);
            IsMatching = IsFilterMatching && IsFindFilterMatching && IsDataLayoutMatching && IsColumnLayoutMatching;
        }

        public const string UriFilterProtocolString = "wtflt";
        private const string COMMAND_TOKEN = "Command";
        private const string CAPTION_TOKEN = "Caption";
        /// <summary>
        /// Both the command JSON and the caption are percent-escaped; EscapeDataString throws on a
        /// null caption.
        /// </summary>
        public string Uri { get { return $"{UriFilterProtocolString}{System.Uri.SchemeDelimiter}{Context}?{COMMAND_TOKEN}={System.Uri.EscapeDataString(CommandText)}&{CAPTION_TOKEN}={System.Uri.EscapeDataString(Caption)}"; } }

        public bool TryParseUri(string uri)
        {
            // The context is checked, not read: the URI must start with this filter's current
            // Context name, otherwise false is returned and Command and Caption stay unchanged.
            string _uri = uri.TrimStart(UriFilterProtocolString + System.Uri.SchemeDelimiter);
            if (_uri.StartsWith(Context.ToString()))
                _uri = _uri.TrimStart(Context.ToString());
            else return false;

            NameValueCollection qscoll = HttpUtility.ParseQueryString(_uri);
            Command = SearchCommand.FromJsonString(qscoll.Get(COMMAND_TOKEN));
            Caption = qscoll.Get(CAPTION_TOKEN);
            return true;
        }

        /// <summary>
        /// ContextAsInt starts at 0 when Context is assigned, so a new filter is always private to
        /// the current user and never default.
        /// </summary>
        public static SearchFilter GetNewFilter(SearchCommand searchCommand, SearchContext context, int pos, string xmlInfo)
        {
            return new SearchFilter(searchCommand)
            {
                Id = GetUnusedNr<SearchFilter>(),
                Caption = "New filter",
                Position = pos,
                Context = context,
                XmlInfo = xmlInfo,
                AppUserId = WTUserId,
            };
        }

        public static IEnumerable<SearchFilter> GetFiltersForCurrentWTUser()
        {
            WTDataBoundList<SearchFilter> filterList = new WTDataBoundList<SearchFilter>();
            filterList.Load();
            // Keeps default and public filters plus those owned by the current user.
            return filterList.Where(f => f.IsDefault || f.IsPublic || f.AppUserId == WTUserId);
        }

        public string SelfToString()
        {
            return Uri;
        }

        public string SelfToHtml()
        {
            return $"<a href=\"{Uri}\"/>";
        }

        public override string ToString()
        {
            return $"Filter({Id}/'{Caption}'): AppUserId={DisplayedUserName}, Position={Position}, Context={Context}(IsDefault={IsDefault}, IsPublic={IsPublic}, IsPrivate={IsPrivate})"
                   + $"\r\n    {Command}";
        }
    }

    /// <summary>
    /// One row per filter per user, keyed by FilterId and AppUserId, holding that user's position
    /// for the filter.
    /// </summary>
    [DBTable(DBTableName = "FiltersOrder", DBKeyFieldName = "FilterId, AppUserId")]
    public class SearchFilterPosition : WTDataBoundWithCompoundKey
    {
        /// <summary>
        /// The cache is filled once when the type is first used. Every helper below writes to the
        /// database and the cache together so that later lookups need no reload.
        /// </summary>
        internal static readonly WTDataBoundList<SearchFilterPosition> allPositions = new WTDataBoundList<SearchFilterPosition>().LoadData();

        internal static void UpdatePosition(int sortingUserId, int filterId, int newPosition)
        {
            // First throws when the user has no record for the filter.
            var rec = allPositions.First(fPos => fPos.FilterId == filterId && fPos.AppUserId == sortingUserId);
            rec.Position = newPosition;
            rec.DBUpdate();
        }

        internal static int AddNewPosition(int sortingUserId, int filterId, int newPosition)
        {
            var rec = new SearchFilterPosition()
            {
                FilterId = filterId,
                AppUserId = sortingUserId,
                Position = newPosition
            };
            rec.DBInsert();
            allPositions.Add(rec);
            // The position is returned so that callers such as SearchFilter.FillDataFromSource can
            // assign it in one expression.
            return newPosition;
        }

        internal static int DeletePositions(int filterId)
        {
            // The list is copied because the loop removes records from allPositions, which the
            // deferred Where query would otherwise be enumerating.
            var recs = allPositions.Where(fPos => fPos.FilterId == filterId).ToList();
            int res = 0;
            foreach (var rec in recs)
            {
                res += rec.DBDelete();
                allPositions.Remove(rec);
            }
            return res;
        }

        private int _FilterId;
        [DBFieldInt]
        public int FilterId
        {
            get { return _FilterId; }
            set { SetField(ref _FilterId, value); }
        }

        private int _AppUserId;
        [DBFieldInt]
        public int AppUserId
        {
            get { return _AppUserId; }
            set { SetField(ref _AppUserId, value); }
        }

        private int _Position;
        [DBFieldInt(DBFieldName = "Pos")]
        public int Position
        {
            get { return _Position; }
            set { SetField(ref _Position, value); }
        }

        public override string ToString()
        {
            return $"Filter={FilterId}, User={AppUserId}, Pos={Position}";
        }
    }
}
