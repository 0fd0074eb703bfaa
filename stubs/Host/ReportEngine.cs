// Stand-in for the host's report engine (a host program, not available here): it prints nothing,
// it records each request (report location and ids) in Requests and in report-engine.log under the
// local application data folder.
using System.Collections.Generic;
using System.IO;
using GalviDex.Base;

namespace HostServices
{
    public static class ReportEngine
    {
        public static readonly List<string> Requests = new List<string>();

        public static void Print(string reportLocation, IEnumerable<object> ids)
        {
            Record(Requests, "report-engine.log", $"{reportLocation}: {string.Join(",", ids)}");
        }

        internal static void Record(List<string> requests, string logName, string request)
        {
            requests.Add(request);
            Directory.CreateDirectory(WTIO.LocalAppDataDirectory);
            File.AppendAllText(Path.Combine(WTIO.LocalAppDataDirectory, logName), request + "\n");
        }
    }
}
