namespace GalviDex.Base
{
    /// <summary>
    /// A form of the application, whatever its base class.
    /// </summary>
    public interface IWTForm
    {
    }

    /// <summary>
    /// A form that can be shown either inside the main window (MDI child) or on its own.
    /// </summary>
    public interface IMdiDualistic
    {
    }
}
