using System.Data;

namespace GalviDex.Base
{
    /// <summary>
    /// The rows of a query (WTDataProvider.OpenDataset).
    /// </summary>
    public class WTDataSet : DataSet
    {
        /// <summary>
        /// The rows of the first table; none when there is no table.
        /// </summary>
        public DataRowCollection GetRows()
        {
            return (Tables.Count > 0 ? Tables[0] : new DataTable()).Rows;
        }
    }
}
