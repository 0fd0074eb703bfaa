namespace GalviDex.WTToolExport
{
    /// <summary>
    /// Runs a query off the calling thread and reports its rows through DataRequestCompleted.
    /// </summary>
    public interface IDataRequestBackgroundWorker
    {
        event System.EventHandler<DataRequestEventArgs> DataRequestCompleted;

        void RequestDataAsync(string query);
    }
}
