namespace GalviDex.Base
{
    /// <summary>
    /// An object that can put itself on the clipboard as text and as HTML.
    /// </summary>
    public interface IClipboardable
    {
        string SelfToString();
        string SelfToHtml();
    }
}
