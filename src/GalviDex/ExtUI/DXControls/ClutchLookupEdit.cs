/*
 * Lookup editor that lists parts flagged as clutches. It shows Descript and uses ID as both key
 * and value. LoadDSAsync runs the query on a background task, adds a blank row, binds the table as
 * the data source and logs the result. Errors are caught and returned as a failed WTXResult, so
 * callers must check the result.
 */
using System;
using System.Data;
using System.Reflection;
using System.Threading.Tasks;
using GalviDex.Base;

namespace GalviDex.ExtUI.DXControls
{
    public class ClutchLookupEdit : WTLookupEdit
    {
        private static readonly Logger log = LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

        public ClutchLookupEdit()
        {
            this.Properties.DisplayMember = "Descript";
            this.Properties.KeyMember = "ID";
            this.Properties.ValueMember = "ID";
        }

        /// <summary>
        /// Asynchrounously loads data into the combobox and sets the <see cref="WTLookupEdit.SelectedValue"/>
        /// </summary>
        /// <returns></returns>
        public async Task<WTXResult> LoadDSAsync()
        {
            try
            {
                log.Debug( "Loading data for " + this.Name );

                // The query runs inside Task.Factory.StartNew so it does not block the calling
                // thread. It joins Parts to Owner, keeps rows whose Clutch is nonzero, and orders
                // them by Descript, then Design.
                DataTable data = await Task.Factory.StartNew( () => WTDataProvider.GetDefaultInstance().FillDataTable( "SELECT Parts.ID, Parts.Descript, Parts.Design, Parts.UNr, Parts.Sort\r\nFROM   Owner\r\n       INNER JOIN Parts\r\n               ON Owner.Nr=Parts.OwnerNr\r\nWHERE  Parts.Clutch <> 0\r\nORDER  BY Descript, Design;" ) );

                // add empty row
                data.AddRow( new[] { "ID", "Descript", "Design", "UNr", "Sort" }, new object[] { DBNull.Value, "", "", DBNull.Value, "" } );

                // The data source is set after the await resumes, so the bound table already holds
                // the blank row, which has a DBNull ID and an empty Descript.
                this.Properties.DataSource = data;

                log.Debug( $"    ...loading data for {this.Name}: SUCCESS, {data.Rows.Count} rows loaded" );

                return WTXResult.SuccessResult;
            }
            catch ( Exception e )
            {
                log.Debug( "    ...loading data for " + this.Name + ": FAIL, " + WTDebug.Exception2String( e ) );

                // Any exception from the query or from binding ends up here. The method then
                // returns a Fail result that carries the exception.
                return new WTXResult( WTResult.Fail, "An error has occurred when loading datasource for ClutchLookupEdit", e );
            }
        }
    }
}
