using System.Windows.Forms;
using GalviDex.Base.UI.Search;

namespace GalviDex.Base
{
    /// <summary>
    /// Prints reports of the given entity ids.
    /// </summary>
    public interface IPrint
    {
        IPrint WithValues(object[] ids);
        void Print(ReportTreeLocation location);
    }

    /// <summary>
    /// Exports the given entity ids.
    /// </summary>
    public interface IExport
    {
        bool IsAvailable { get; }
        IExport WithValues(object[] ids);
        void Run();
    }

    /// <summary>
    /// Shows the help page of a context.
    /// </summary>
    public interface IHelp
    {
        void Show(Form owner, int helpContextId);
    }
}
