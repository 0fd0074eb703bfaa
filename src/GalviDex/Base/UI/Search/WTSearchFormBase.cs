namespace GalviDex.Base.UI.Search
{
    /// <summary>
    /// Base of the search dialogs; they share the user's last choices.
    /// </summary>
    public class WTSearchFormBase : WTForm
    {
        public static AppUserSelection AppUserSel { get; } = new AppUserSelection();
    }
}
