using System.Linq;
using System.Windows.Forms;
using GalviDex.Base.UI.Search;

namespace GalviDex.Base
{
    /// <summary>
    /// Prints through the host's report engine.
    /// </summary>
    public class WTPrint : IPrint
    {
        private object[] _ids = new object[0];

        public static IPrint GetInstance() => new WTPrint();

        public IPrint WithValues(object[] ids)
        {
            _ids = ids;
            return this;
        }

        public void Print(ReportTreeLocation location)
        {
            HostServices.ReportEngine.Print(location?.Path, _ids.ToList());
        }
    }

    /// <summary>
    /// Shows help pages in the host's help viewer.
    /// </summary>
    public class WTHelp : IHelp
    {
        public static IHelp Instance { get; } = new WTHelp();

        public void Show(Form owner, int helpContextId)
        {
            HostServices.HelpViewer.Show(owner?.Text, helpContextId);
        }
    }
}
