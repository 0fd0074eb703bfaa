namespace GalviDex.Base
{
    /// <summary>
    /// The application settings the cutting data read (the rest of the class is in AppSettings.cs).
    /// </summary>
    public partial class AppSettings
    {
        /// <summary>
        /// The field of Material shown as a cut-data record's first material norm (CutData.MatNorm1);
        /// empty means "StNr".
        /// </summary>
        public string MaterialField1 { get; set; }
    }
}
