// Stand-in for the host's help viewer (a host program, not available here): it shows nothing, it
// records each help context id asked for in Requests and in help-viewer.log under the local
// application data folder.
using System.Collections.Generic;

namespace HostServices
{
    public static class HelpViewer
    {
        public static readonly List<string> Requests = new List<string>();

        public static void Show(string ownerTitle, int helpContextId)
        {
            ReportEngine.Record(Requests, "help-viewer.log", $"{ownerTitle}: {helpContextId}");
        }
    }
}
