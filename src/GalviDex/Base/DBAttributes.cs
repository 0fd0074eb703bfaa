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
    }

    /// <summary>
    /// A property stored in a column; the column is named after the property unless DBFieldName
    /// says otherwise.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class DBFieldAttribute : Attribute
    {
        public string DBFieldName { get; set; }
    }

    public class DBFieldIntAttribute : DBFieldAttribute { }

    public class DBFieldNullableIntAttribute : DBFieldAttribute { }

    public class DBFieldStringAttribute : DBFieldAttribute { }

    public class DBFieldNullableDoubleAttribute : DBFieldAttribute { }

    public class DBFieldBlobAttribute : DBFieldAttribute { }
}
