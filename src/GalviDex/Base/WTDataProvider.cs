using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace GalviDex.Base
{
    /// <summary>
    /// Access to the tool database. The database is an SQLite file, reached through Mono's own
    /// ADO.NET provider; each call opens its own connection, so calls may come from any thread.
    /// Values always travel as parameters.
    /// </summary>
    public partial class WTDataProvider
    {
        /// <summary>
        /// The provider the application opened; the same object as WTApplication.WTDP.
        /// </summary>
        public static WTDataProvider WTDP { get; set; }

        public static WTDataProvider GetDefaultInstance()
        {
            return WTDP;
        }

        public string DatabaseFile { get; }

        public WTDataProvider(string databaseFile)
        {
            DatabaseFile = databaseFile;
        }

        private SqliteConnection Open()
        {
            var connection = new SqliteConnection($"Data Source={DatabaseFile};Version=3;FailIfMissing=True;");
            connection.Open();
            return connection;
        }

        private static readonly Regex TopClause = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);

        /// <summary>
        /// The given SQL speaks SQL Server's "SELECT TOP n"; SQLite says "LIMIT n" at the end.
        /// </summary>
        private static string ToSqlite(string sql)
        {
            var top = TopClause.Match(sql);
            if (!top.Success)
                return sql;
            return "SELECT " + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
        }

        private static SqliteCommand CreateCommand(SqliteConnection connection, string sql, string[] paramNames, object[] values)
        {
            var command = connection.CreateCommand();
            command.CommandText = ToSqlite(sql);
            for (int i = 0; values != null && i < values.Length; i++)
            {
                var parameter = command.CreateParameter();
                if (paramNames != null)
                    parameter.ParameterName = paramNames[i];
                parameter.Value = values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        public DataTable FillDataTable(string sql)
        {
            return FillDataTable(sql, null, null);
        }

        public DataTable FillDataTable(string sql, string[] paramNames, object[] values)
        {
            using (var connection = Open())
            using (var command = CreateCommand(connection, sql, paramNames, values))
            using (var adapter = new SqliteDataAdapter(command))
            {
                // Fill, unlike DataTable.Load, takes none of the reader's key constraints (Mono.Data.Sqlite
                // marks each column of a compound key unique).
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Values are bound in order to the query's unnamed (?) parameters.
        /// </summary>
        public DataTable OpenDataTable(string sql, object[] values)
        {
            return FillDataTable(sql, null, values);
        }

        public DataTable OpenDataTable(string sql, string[] paramNames, object[] values)
        {
            return FillDataTable(sql, paramNames, values);
        }

        /// <summary>
        /// The query's rows as the first table of a data set.
        /// </summary>
        public WTDataSet OpenDataset(string sql, params QueryParametersDefinition[] parameters)
        {
            var dataSet = new WTDataSet();
            dataSet.Tables.Add(FillDataTable(sql, parameters.Select(p => p.Name).ToArray(), parameters.Select(p => p.Value).ToArray()));
            return dataSet;
        }

        public object ExecuteScalar(string sql, string[] paramNames = null, object[] values = null)
        {
            using (var connection = Open())
            using (var command = CreateCommand(connection, sql, paramNames, values))
                return command.ExecuteScalar();
        }

        /// <summary>
        /// The first column of the first row converted to T, or defaultValue when there is no
        /// row or the value is NULL.
        /// </summary>
        public T GetScalar<T>(string sql, string[] paramNames, object[] values, T defaultValue)
        {
            var value = ExecuteScalar(sql, paramNames, values);
            if (value == null || value is DBNull)
                return defaultValue;
            return (T)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
        }

        public bool ScalarExists(string sql, string[] paramNames = null, object[] values = null)
        {
            var value = ExecuteScalar(sql, paramNames, values);
            return value != null && !(value is DBNull);
        }

        public int ExecuteNonQuery(string sql, string[] paramNames = null, object[] values = null)
        {
            using (var connection = Open())
            using (var command = CreateCommand(connection, sql, paramNames, values))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs an INSERT and gives the key the database numbered the new row with.
        /// </summary>
        public int ExecuteInsert(string sql, string[] paramNames, object[] values, out long newKey)
        {
            using (var connection = Open())
            using (var command = CreateCommand(connection, sql, paramNames, values))
            {
                int rows = command.ExecuteNonQuery();
                using (var lastId = CreateCommand(connection, "SELECT last_insert_rowid()", null, null))
                    newKey = Convert.ToInt64(lastId.ExecuteScalar());
                return rows;
            }
        }

        /// <summary>
        /// The row's value in the column converted to T; NULL gives default(T).
        /// </summary>
        public static T GetFieldValue<T>(DataRow dr, string fieldName)
        {
            var value = GetFieldValue(dr, fieldName);
            if (value == null)
                return default(T);
            return (T)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
        }

        /// <summary>
        /// The row's value in the column, null for NULL.
        /// </summary>
        public static object GetFieldValue(DataRow dr, string fieldName)
        {
            var value = dr[fieldName];
            return value is DBNull ? null : value;
        }
    }

    public static class DataTableExtensions
    {
        public static bool IsEmpty(this DataTable table)
        {
            return table == null || table.Rows.Count == 0;
        }

        /// <summary>
        /// The first row's value in the column converted to T (see WTDataProvider.GetFieldValue).
        /// </summary>
        public static T FValue<T>(this DataTable table, string fieldName)
        {
            return WTDataProvider.GetFieldValue<T>(table.Rows[0], fieldName);
        }
    }
}
