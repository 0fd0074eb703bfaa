// Stand-in for the configuration member of src/GalviDex/WTToolExport/WTToolExportApp.cs
// (WTToolExportApp.Cfg) while that file is in the csproj's pending group, so that
// ToolSelectionForm, which reads Cfg.VALVIVIAMode, compiles. The csproj compiles this file only
// while WTToolExportApp.cs is left out.
namespace GalviDex.WTToolExport
{
    internal class WTToolExportApp
    {
        public static WTToolExportConfig Cfg = new WTToolExportConfig();
    }
}
