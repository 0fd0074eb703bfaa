using System;

namespace GalviDex.Base
{
    /// <summary>
    /// The table an entity class is stored in. DBKeyFieldName may name several columns,
    /// separated by commas, for a compound key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class DBTableAttribute : Attribute
    {
        public string DBTableName { get; set; }
        public string DBKeyFieldName { get; set; }

        /// <summary>
        /// The property holding the key when it is named otherwise than the key column and has no
        /// DBField attribute (CutData: column ID, property Nr).
        /// </summary>
        public string KeyName { get; set; }

        public DBTableAttribute()
        {
        }

        public DBTableAttribute(string dbTableName, string dbKeyFieldName)
        {
            DBTableName = dbTableName;
            DBKeyFieldName = dbKeyFieldName;
        }
    }

    /// <summary>
    /// Rows of another table that belong to this entity through their column foreignKeyFieldName
    /// (holding this entity's key); with DeleteChild they are deleted together with it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public class ChildRelationAttribute : Attribute
    {
        public string ChildTableName { get; }
        public string ForeignKeyFieldName { get; }

        /// <summary>
        /// Descriptive only: whether an entity has at most one such child row.
        /// </summary>
        public bool IsOneToOne { get; }

        public bool DeleteChild { get; set; }

        public ChildRelationAttribute(string childTableName, string foreignKeyFieldName, bool isOneToOne)
        {
            ChildTableName = childTableName;
            ForeignKeyFieldName = foreignKeyFieldName;
            IsOneToOne = isOneToOne;
        }
    }

    /// <summary>
    /// A property stored in a column; the column is named after the property unless DBFieldName
    /// says otherwise.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class DBFieldAttribute : Attribute
    {
        public string DBFieldName { get; set; }

        /// <summary>
        /// The column's default; null marks a column that may hold NULL. Descriptive only.
        /// </summary>
        public object DefaultValue { get; set; }

        /// <summary>
        /// The value written to the column for the property's value.
        /// </summary>
        public virtual object ToDBValue(object value)
        {
            return value;
        }
    }

    public class DBFieldIntAttribute : DBFieldAttribute { }

    public class DBFieldNullableIntAttribute : DBFieldAttribute { }

    public class DBFieldStringAttribute : DBFieldAttribute { }

    public class DBFieldLongAttribute : DBFieldAttribute { }

    public class DBFieldFloatAttribute : DBFieldAttribute { }

    public class DBFieldBoolAttribute : DBFieldAttribute { }

    /// <summary>
    /// A TimeSpan stored as its total seconds (a REAL column); NULL reads as zero. Named without
    /// the Attribute suffix because CutData also calls DBFieldTimeSpan.GetFromDBValue.
    /// </summary>
    public class DBFieldTimeSpan : DBFieldAttribute
    {
        public override object ToDBValue(object value)
        {
            return ((TimeSpan)value).TotalSeconds;
        }

        public static TimeSpan GetFromDBValue(object value)
        {
            if (value == null || value is DBNull)
                return TimeSpan.Zero;
            if (value is TimeSpan timeSpan)
                return timeSpan;
            if (value is string text)
                return TimeSpan.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
            return TimeSpan.FromSeconds(Convert.ToDouble(value));
        }
    }

    public class DBFieldNullableDoubleAttribute : DBFieldAttribute { }

    public class DBFieldBlobAttribute : DBFieldAttribute { }
}
