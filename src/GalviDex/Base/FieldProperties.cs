using System.Text.RegularExpressions;

namespace GalviDex.Base
{
    /// <summary>
    /// What the database declares about one column.
    /// </summary>
    public class FieldProperties
    {
        /// <summary>
        /// The declared character length, e.g. 255 for VARCHAR(255); int.MaxValue when the column
        /// declares none.
        /// </summary>
        public int ColumnSize { get; }

        public FieldProperties(WTDataProvider wtdp, string tableName, string fieldName)
        {
            wtdp = wtdp ?? WTDataProvider.WTDP;
            var type = wtdp.ExecuteScalar("SELECT type FROM pragma_table_info(@table) WHERE name = @field COLLATE NOCASE",
                new[] { "@table", "@field" }, new object[] { tableName, fieldName.Trim('[', ']') });
            var size = Regex.Match((string)type, @"\(\s*(\d+)\s*\)");
            ColumnSize = size.Success ? int.Parse(size.Groups[1].Value) : int.MaxValue;
        }
    }
}
