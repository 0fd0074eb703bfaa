using System;
using System.Collections.Generic;
using System.Linq;

namespace GalviDex.Base.UI.Search
{
    /// <summary>
    /// One condition on one field of a grid's query. Values go into the SQL as parameters.
    /// </summary>
    public abstract class Criterion
    {
        protected Criterion(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; }

        /// <summary>
        /// Raised when the condition changes.
        /// </summary>
        public event EventHandler FilterChanged;

        protected void OnFilterChanged()
        {
            FilterChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The SQL condition, or null when the criterion lets every row through; addParameter
        /// takes a value and gives the name of its parameter.
        /// </summary>
        public abstract string GetCondition(Func<object, string> addParameter);
    }

    public class CriteriaChangedEventArgs : EventArgs
    {
        public CriteriaChangedEventArgs(bool filterOnChange)
        {
            FilterOnChange = filterOnChange;
        }

        /// <summary>
        /// The changed criterion was added to filter at once (combo boxes, check boxes); the
        /// others (text boxes) filter at once only while the grid's AutoFilter is on.
        /// </summary>
        public bool FilterOnChange { get; }
    }

    /// <summary>
    /// The criteria that filter a grid: their conditions joined by AND make the WHERE clause of
    /// the grid's query (QueryTemplate when it is set, else the grid's SQL).
    /// </summary>
    public class DVCriteriaSet
    {
        private readonly List<Criterion> _criteria = new List<Criterion>();

        public string QueryTemplate { get; set; }

        public event EventHandler<CriteriaChangedEventArgs> CriteriaChanged;

        public T AddCriterion<T>(T criterion, bool filterOnChange) where T : Criterion
        {
            _criteria.Add(criterion);
            criterion.FilterChanged += (sender, e) => CriteriaChanged?.Invoke(sender, new CriteriaChangedEventArgs(filterOnChange));
            return criterion;
        }

        /// <summary>
        /// The query with the conditions of the criteria, and its parameters.
        /// </summary>
        public string BuildQuery(string sql, out string[] paramNames, out object[] values)
        {
            var names = new List<string>();
            var vals = new List<object>();
            Func<object, string> addParameter = value =>
            {
                var name = "@c" + names.Count;
                names.Add(name);
                vals.Add(value);
                return name;
            };
            var conditions = GetConditions(addParameter).Where(c => !string.IsNullOrEmpty(c)).ToList();
            var query = (string.IsNullOrEmpty(QueryTemplate) ? sql : QueryTemplate).Trim().TrimEnd(';');
            if (conditions.Count > 0)
                query += " WHERE " + string.Join(" AND ", conditions.Select(c => "(" + c + ")"));
            paramNames = names.ToArray();
            values = vals.ToArray();
            return query;
        }

        protected virtual IEnumerable<string> GetConditions(Func<object, string> addParameter)
        {
            return _criteria.Select(c => GetCondition(c, addParameter)).ToList();
        }

        protected virtual string GetCondition(Criterion criterion, Func<object, string> addParameter)
        {
            return criterion.GetCondition(addParameter);
        }
    }
}
