using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace GalviDex.Base
{
    /// <summary>
    /// An entity stored in one table row, described by its DBTable and DBField* attributes and
    /// read and written through the default WTDataProvider.
    /// </summary>
    public abstract class WTDataBound : BindableObject
    {
        protected static WTDataProvider WTDP => WTDataProvider.WTDP;

        internal sealed class Mapping
        {
            public string Table;
            public string[] KeyColumns;
            public List<KeyValuePair<string, PropertyInfo>> Fields = new List<KeyValuePair<string, PropertyInfo>>();
        }

        private static readonly Dictionary<Type, Mapping> Mappings = new Dictionary<Type, Mapping>();

        internal static Mapping MappingOf(Type type)
        {
            lock (Mappings)
            {
                if (!Mappings.TryGetValue(type, out var mapping))
                {
                    var table = type.GetCustomAttribute<DBTableAttribute>();
                    mapping = new Mapping
                    {
                        Table = table.DBTableName,
                        KeyColumns = table.DBKeyFieldName.Split(',').Select(k => k.Trim()).ToArray()
                    };
                    foreach (var property in type.GetProperties())
                    {
                        var field = property.GetCustomAttribute<DBFieldAttribute>();
                        if (field != null)
                            mapping.Fields.Add(new KeyValuePair<string, PropertyInfo>(field.DBFieldName ?? property.Name, property));
                    }
                    // A key property named by KeyName (and not by a DBField attribute) maps to the key column.
                    if (table.KeyName != null)
                        mapping.Fields.Insert(0, new KeyValuePair<string, PropertyInfo>(mapping.KeyColumns[0], type.GetProperty(table.KeyName)));
                    Mappings[type] = mapping;
                }
                return mapping;
            }
        }

        private Mapping Map => MappingOf(GetType());

        /// <summary>
        /// The table and key this entity is stored in.
        /// </summary>
        public DBMetaData DBMeta => new DBMetaData(Map.Table, Map.KeyColumns);

        /// <summary>
        /// The value written to the column of a mapped property (see DBFieldAttribute.ToDBValue).
        /// </summary>
        internal object DBValueOf(KeyValuePair<string, PropertyInfo> field)
        {
            var value = field.Value.GetValue(this);
            var attribute = field.Value.GetCustomAttribute<DBFieldAttribute>();
            return attribute == null || value == null ? value : attribute.ToDBValue(value);
        }

        private static string Column(string name) => name.Trim('[', ']');

        private bool IsKey(string column) => Map.KeyColumns.Contains(Column(column), StringComparer.OrdinalIgnoreCase);

        private object ValueOf(string column) => Map.Fields.First(f => string.Equals(Column(f.Key), column, StringComparison.OrdinalIgnoreCase)).Value.GetValue(this);

        private string KeyCondition => string.Join(" AND ", Map.KeyColumns.Select(k => $"[{k}] = @{k}"));

        private object[] KeyValues => Map.KeyColumns.Select(ValueOf).ToArray();

        private string[] KeyNames => Map.KeyColumns.Select(k => "@" + k).ToArray();

        /// <summary>
        /// Sets every mapped property from the row's column of that name; NULL gives the
        /// property's default.
        /// </summary>
        public virtual void FillDataFromSource(DataRow dr)
        {
            foreach (var field in Map.Fields)
            {
                var column = Column(field.Key);
                if (!dr.Table.Columns.Contains(column))
                    continue;
                var value = dr[column];
                var type = field.Value.PropertyType;
                field.Value.SetValue(this, value is DBNull ? (type.IsValueType ? Activator.CreateInstance(type) : null)
                                                           : Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type));
            }
        }

        /// <summary>
        /// Returns the number of rows written (1 on success).
        /// </summary>
        public virtual int DBInsert()
        {
            var columns = Map.Fields.Select(f => Column(f.Key)).ToArray();
            return WTDP.ExecuteNonQuery(
                $"INSERT INTO [{Map.Table}] ({string.Join(", ", columns.Select(c => $"[{c}]"))}) VALUES ({string.Join(", ", columns.Select(c => "@" + c))})",
                columns.Select(c => "@" + c).ToArray(), Map.Fields.Select(DBValueOf).ToArray());
        }

        public virtual int DBUpdate()
        {
            var fields = Map.Fields.Where(f => !IsKey(f.Key)).ToArray();
            return WTDP.ExecuteNonQuery(
                $"UPDATE [{Map.Table}] SET {string.Join(", ", fields.Select(f => $"[{Column(f.Key)}] = @{Column(f.Key)}"))} WHERE {KeyCondition}",
                fields.Select(f => "@" + Column(f.Key)).Concat(KeyNames).ToArray(),
                fields.Select(DBValueOf).Concat(KeyValues).ToArray());
        }

        public virtual int DBDelete()
        {
            return WTDP.ExecuteNonQuery($"DELETE FROM [{Map.Table}] WHERE {KeyCondition}", KeyNames, KeyValues);
        }
    }

    /// <summary>
    /// The table an entity is stored in and its key columns.
    /// </summary>
    public class DBMetaData
    {
        public string TableName { get; }
        public string[] KeyFieldNames { get; }

        public DBMetaData(string tableName, string[] keyFieldNames)
        {
            TableName = tableName;
            KeyFieldNames = keyFieldNames;
        }
    }

    /// <summary>
    /// An entity whose single key column is given by the program, not numbered by the database.
    /// </summary>
    public abstract class WTDataBoundWithNoAutoKey : WTDataBound
    {
        /// <summary>
        /// One past the largest key stored in T's table, 1 for an empty table.
        /// </summary>
        public static int GetUnusedNr<T>() where T : WTDataBoundWithNoAutoKey
        {
            var mapping = MappingOf(typeof(T));
            return WTDP.GetScalar($"SELECT COALESCE(MAX([{mapping.KeyColumns[0]}]), 0) + 1 FROM [{mapping.Table}]", null, null, 1);
        }
    }

    /// <summary>
    /// An entity keyed by several columns together.
    /// </summary>
    public abstract class WTDataBoundWithCompoundKey : WTDataBound
    {
    }

    /// <summary>
    /// The entities of one table.
    /// </summary>
    public class WTDataBoundList<T> : List<T> where T : WTDataBound, new()
    {
        /// <summary>
        /// Replaces the content with every row of T's table.
        /// </summary>
        public void Load()
        {
            Clear();
            using (var table = WTDataProvider.WTDP.FillDataTable($"SELECT * FROM [{WTDataBound.MappingOf(typeof(T)).Table}]"))
            {
                foreach (DataRow row in table.Rows)
                {
                    var item = new T();
                    item.FillDataFromSource(row);
                    Add(item);
                }
            }
        }

        public WTDataBoundList<T> LoadData()
        {
            Load();
            return this;
        }
    }
}
