using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace GalviDex.Base
{
    /// <summary>
    /// An entity whose single key is numbered by the database when it is inserted and held in the
    /// property Nr (the key column is named by DBTable, e.g. ID with KeyName = "Nr"); 0 means not
    /// yet stored. Entities work on the program's provider, WTDataProvider.WTDP.
    /// </summary>
    public abstract class WTAutoNrEntity : WTDataBound
    {
        protected WTAutoNrEntity(WTDataProvider wtdp = null, long nr = 0)
        {
            _Nr = nr;
        }

        private long _Nr;
        public long Nr {
            get => _Nr;
            set => SetField(ref _Nr, value);
        }

        public int NrAsInt {
            get => Convert.ToInt32(Nr);
            set => Nr = value;
        }

        private string KeyColumn => DBMeta.KeyFieldNames[0];

        /// <summary>
        /// Reads the row numbered Nr; false, with the values left as they are, when there is none.
        /// </summary>
        public bool FillData()
        {
            using (var table = WTDP.FillDataTable($"SELECT * FROM [{DBMeta.TableName}] WHERE [{KeyColumn}] = @nr", new[] { "@nr" }, new object[] { Nr }))
            {
                if (table.IsEmpty())
                    return false;
                FillFromRow(table.Rows[0]);
                return true;
            }
        }

        /// <summary>
        /// Takes Nr from the row's key column (NULL gives 0) and the other values through
        /// FillDataFromSource.
        /// </summary>
        internal void FillFromRow(DataRow row)
        {
            Nr = WTDataProvider.GetFieldValue<long>(row, KeyColumn);
            FillDataFromSource(row);
        }

        /// <summary>
        /// Inserts every mapped value but the key, then takes the key the database gave the row.
        /// </summary>
        public override int DBInsert()
        {
            var fields = MappingOf(GetType()).Fields.Where(f => !string.Equals(f.Key, KeyColumn, StringComparison.OrdinalIgnoreCase)).ToArray();
            var columns = fields.Select(f => f.Key.Trim('[', ']')).ToArray();
            int rows = WTDP.ExecuteInsert(
                $"INSERT INTO [{DBMeta.TableName}] ({string.Join(", ", columns.Select(c => $"[{c}]"))}) VALUES ({string.Join(", ", columns.Select(c => "@" + c))})",
                columns.Select(c => "@" + c).ToArray(), fields.Select(DBValueOf).ToArray(), out long newNr);
            Nr = newNr;
            return rows;
        }

        /// <summary>
        /// Deletes the row, and first the child rows of the relations marked DeleteChild.
        /// </summary>
        public override int DBDelete()
        {
            foreach (var relation in GetType().GetCustomAttributes<ChildRelationAttribute>().Where(r => r.DeleteChild))
                WTDP.ExecuteNonQuery($"DELETE FROM [{relation.ChildTableName}] WHERE [{relation.ForeignKeyFieldName}] = @nr", new[] { "@nr" }, new object[] { Nr });
            return base.DBDelete();
        }

        /// <summary>
        /// Takes over the mapped values of source (an entity of this type or derived from it), Nr
        /// too when withKey. Only the mapped values are copied (withChildren false and dbFieldsOnly
        /// true, the only use there is).
        /// </summary>
        public void CopyFrom(WTAutoNrEntity source, bool withKey, bool withChildren, bool dbFieldsOnly)
        {
            foreach (var field in MappingOf(GetType()).Fields.Where(f => withKey || f.Value.Name != nameof(Nr)))
                field.Value.SetValue(this, field.Value.GetValue(source));
        }
    }

    /// <summary>
    /// The entities whose column refKeyName holds the key of one parent (a tool, a part...).
    /// </summary>
    public class ForeignEntitiesList<T> : List<T> where T : WTAutoNrEntity, new()
    {
        public int ParentId { get; }
        public string RefKeyName { get; }

        public ForeignEntitiesList(WTDataProvider wtdp, int parentId, string refKeyName)
        {
            ParentId = parentId;
            RefKeyName = refKeyName;
        }

        /// <summary>
        /// Replaces the content with the parent's rows, in key order.
        /// </summary>
        public virtual ForeignEntitiesList<T> LoadData()
        {
            Clear();
            using (var table = SelectRows())
            {
                foreach (DataRow row in table.Rows)
                {
                    var item = new T();
                    item.FillFromRow(row);
                    Add(item);
                }
            }
            return this;
        }

        protected virtual DataTable SelectRows()
        {
            var meta = new T().DBMeta;
            return WTDataProvider.WTDP.FillDataTable($"SELECT * FROM [{meta.TableName}] WHERE [{RefKeyName}] = @parentId ORDER BY [{meta.KeyFieldNames[0]}]",
                new[] { "@parentId" }, new object[] { ParentId });
        }
    }
}
