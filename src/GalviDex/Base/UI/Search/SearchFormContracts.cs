namespace GalviDex.Base.UI.Search
{
    /// <summary>
    /// A dialog that lets the user select data.
    /// </summary>
    public interface IDataSelectorDialog
    {
    }

    /// <summary>
    /// A screen that lets the user select data.
    /// </summary>
    public interface IDataSelector
    {
    }
}
