namespace GalviDex.Base
{
    /// <summary>
    /// The application settings the cutting data read (the rest of the class is in AppSettings.cs).
    /// </summary>
    public partial class AppSettings
    {
        private static AppSettings _instance;

        public static AppSettings GetInstance()
        {
            return _instance ?? (_instance = new AppSettings());
        }

        /// <summary>
        /// The field of Material shown as a cut-data record's first material norm (CutData.MatNorm1);
        /// empty means "StNr".
        /// </summary>
        public string MaterialField1 { get; set; }
    }
}
