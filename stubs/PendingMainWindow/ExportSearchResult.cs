// Stand-in for ExportSearchResult of src/GalviDex/WTToolExport/MainForm.cs while that file is in
// the csproj's pending group (the main window is another job): the same class, so that
// SelectionForm compiles. The csproj compiles this file only while MainForm.cs is left out.
namespace GalviDex.WTToolExport
{
    public class ExportSearchResult
    {
        public string StartMode { get; set; }

        public int StartValue { get; set; }

        public ExportSearchResult(string startMode, int startValue)
        {
            StartMode = startMode;
            StartValue = startValue;
        }

        /// <summary>
        /// Example: mode "T" with value 42 gives "/T 42".
        /// </summary>
        public string ToCommandLineString()
        {
            return string.Format("/{0} {1}", StartMode, StartValue);
        }
    }
}
