/*
 * Lookup editor for match codes that shows Code and uses ID as both key and value. LoadDSAsync
 * awaits MatchCodesData.GetMatchCodes for the given owner numbers and binds the result. Success
 * and failure are logged and reported through a WTXResult, not thrown.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using GalviDex.Base;
using GalviDex.Platform.WTEntities;

namespace GalviDex.ExtUI.DXControls
{
    public class MatchCodesLookupEdit : WTLookupEdit
    {
        private static readonly Logger log = LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

        public MatchCodesLookupEdit()
        {
            this.Properties.DisplayMember = "Code";
            this.Properties.KeyMember = "ID";
            this.Properties.ValueMember = "ID";
        }

        /// <summary>
        /// Load MatchCodes
        /// </summary>
        /// <param name="ownerNrs">an int array of owner Nrs for which mastercodes should be loaded</param>
        /// <returns></returns>
        public async Task<WTXResult> LoadDSAsync( params int[] ownerNrs )
        {
            // ownerNrs is passed through unchanged. A call with no arguments sends an empty array
            // to GetMatchCodes.
            try
            {
                log.Debug( "Loading MatchCodesData for " + this.Name );

                // The data source is assigned only after GetMatchCodes finishes. If it throws, the
                // previous data source stays in place.
                this.Properties.DataSource = await MatchCodesData.GetMatchCodes( ownerNrs );

                log.Debug( "    ...loading MatchCodesData for " + this.Name + ": SUCCESS" );

                return WTXResult.SuccessResult;
            }
            catch ( Exception e )
            {
                log.Debug( "    ...loading MatchCodesData for " + this.Name + ": FAIL, " + WTDebug.Exception2String( e ) );

                return new WTXResult( WTResult.Fail, "An error has occurred when loading datasource for MatchCodesLookupEdit", e );
            }
        }
    }
}
