namespace GalviDex.Base.UI.Search
{
    /// <summary>
    /// The user's last choices in the search dialogs, by the names the controls give as their
    /// SelPropertyName; null means nothing saved. They last as long as the program runs.
    /// </summary>
    public class AppUserSelection
    {
        public int? SelClassNr { get; set; }
        public bool? SelClassesAll { get; set; }
        public int? SelMachineNrT { get; set; }
        public bool? SelMachinesAllT { get; set; }
        public int? SelStatusNr { get; set; }
        public bool? SelRCStatesAll { get; set; }
        public int? SelMatClassNr { get; set; }
        public bool? SelMaterialsAll { get; set; }
        public string SelMatFormDMC { get; set; }
        public bool? SelPreferred { get; set; }
    }

    /// <summary>
    /// A control that shows one of the user's saved choices (AppUserSelection).
    /// </summary>
    public interface IAppUserSelectable
    {
        /// <summary>
        /// The AppUserSelection property that holds the choice.
        /// </summary>
        string SelPropertyName { get; set; }

        /// <summary>
        /// Shows the saved choice; with nothing saved the control stays as it is.
        /// </summary>
        void RestoreAppUserSelection();
    }
}
