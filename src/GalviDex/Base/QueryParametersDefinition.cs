using System.Data;

namespace GalviDex.Base
{
    /// <summary>
    /// One parameter of a query: its name in the SQL, the column it stands for, its type and
    /// size (0 = the type's own) and its value.
    /// </summary>
    public class QueryParametersDefinition
    {
        public QueryParametersDefinition(string name, string sourceColumn, DbType dbType, int size, object value)
        {
            Name = name;
            SourceColumn = sourceColumn;
            DbType = dbType;
            Size = size;
            Value = value;
        }

        public string Name { get; }
        public string SourceColumn { get; }
        public DbType DbType { get; }
        public int Size { get; }
        public object Value { get; }
    }
}
