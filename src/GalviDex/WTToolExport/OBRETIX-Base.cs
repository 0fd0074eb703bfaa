/*
 * Runs a query through a WTDataProvider on a BackgroundWorker and reports the resulting DataTable
 * through an event. RequestDataAsync packs the provider and query into RequestArgs. The worker
 * thread passes them to GetDataTable, and the completion handler wraps the result in
 * DataRequestEventArgs before raising DataRequestCompleted. A failed query is reported with a null
 * ReqResult rather than a thrown exception. DRDRV lets callers read a field by name from either a
 * DataRow or a DataRowView.
 */
namespace GalviDex.WTToolExport
{
    using System.ComponentModel;
    using System.Data;
    using GalviDex.Base;

    public class WTDPBackgroundWorkManager : IDataRequestBackgroundWorker
    {
        private static readonly Logger log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, LogDestination.Console, "%date %exacttime [%pid-%thread] %level %class - %message");
        private WTDataProvider WTDP;
        public event System.EventHandler<DataRequestEventArgs> DataRequestCompleted;

        public WTDPBackgroundWorkManager(WTDataProvider wtdp) : base()
        {
            this.WTDP = wtdp;
        }

        public void RequestDataAsync(string query)
        {
            log.Debug("Strting async execution [{0}]", System.Threading.Thread.CurrentThread.ManagedThreadId);
            // A fresh worker is made for each call, so overlapping requests run independently and
            // each raises its own DataRequestCompleted. Handlers are attached before
            // RunWorkerAsync starts the work.
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoader_DoWork);
            bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoader_RunWorkerCompleted);
            bw.RunWorkerAsync(new RequestArgs(WTDP, query));
        }

        protected virtual void OnDataRequestCompleted(DataRequestEventArgs drea)
        {
            // Raising the event with no subscribers would throw a NullReferenceException, hence
            // the check.
            if ((this.DataRequestCompleted != null)) {
                this.DataRequestCompleted(this, drea);
            }
        }

        private void bwLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result after DoWork threw would rethrow the error, so a failure becomes
            // null instead. Listeners must check ReqResult for null.
            DataRequestResult r = e.Error == null ? e.Result as DataRequestResult : null;
            // The null-conditional chain logs 0 for a failed request instead of throwing.
            log.Debug("bwLoader: async execution finished, {0} records loaded, raising DataRequestCompleted event", r?.DT.Rows.Count ?? 0);
            this.OnDataRequestCompleted(new DataRequestEventArgs(r));
        }

        private void bwLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            RequestArgs arg = e.Argument as RequestArgs;
            // An exception from OpenDataTable is captured by the worker into e.Error rather than
            // escaping this thread.
            e.Result = WTDPBackgroundWorkManager.GetDataTable(arg);
        }

        public static DataRequestResult GetDataTable(RequestArgs arg)
        {
            log.Debug("Executing request in background [{0}]...", System.Threading.Thread.CurrentThread.ManagedThreadId);
            // The query runs with an empty parameter array. It is echoed into the result so
            // listeners can match results to requests.
            return new DataRequestResult(arg.WTDP.OpenDataTable(arg.Query, new object[0]), arg.Query);
        }
    }

    public class RequestArgs
    {
        public WTDataProvider WTDP { get; set; }
        public string Query { get; set; }

        public RequestArgs(WTDataProvider wtdp, string query)
        {
            this.WTDP = wtdp;
            this.Query = query;
        }
    }

    public class DataRequestResult
    {
        public System.Data.DataTable DT { get; set; }
        public string Query { get; set; }

        public DataRequestResult(System.Data.DataTable dt, string query)
        {
            this.DT = dt;
            this.Query = query;
        }
    }

    public class DataRequestEventArgs : System.EventArgs
    {
        public DataRequestResult ReqResult { get; set; }

        public DataRequestEventArgs(DataRequestResult rr)
        {
            this.ReqResult = rr;
        }
    }

    /// <summary>
    /// Provides access to either DataRow or DataRowView
    /// </summary>
    public class DRDRV
    {
        private DataRow DR;
        private DataRowView DRV;

        public DRDRV(DataRow dr)
        {
            DR = dr;
        }

        public DRDRV(DataRowView drv)
        {
            DRV = drv;
        }

        public object this[string fldName]
        {
            get
            {
                // Each constructor sets only one field, so at most one branch applies.
                if ((DR != null))
                {
                    return DR[fldName];
                }
                else if ((DRV != null))
                {
                    return DRV[fldName];
                }
                // Reached only when the constructor was given null.
                return null;
            }
            set { }
        }
    }
}
