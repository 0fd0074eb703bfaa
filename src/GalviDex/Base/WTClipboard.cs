using System.Text;
using System.Windows.Forms;

namespace GalviDex.Base
{
    public static class WTClipboard
    {
        /// <summary>
        /// Puts the object on the clipboard as plain text and as HTML, so a paste gives the text
        /// in editors and the markup (e.g. a link) in programs that take HTML.
        /// </summary>
        public static void Set(IClipboardable item)
        {
            var data = new DataObject();
            data.SetData(DataFormats.UnicodeText, item.SelfToString());
            data.SetData(DataFormats.Html, ToClipboardHtml(item.SelfToHtml()));
            Clipboard.SetDataObject(data, true);
        }

        /// <summary>
        /// The clipboard's HTML format: a header giving the byte offsets of the document and of
        /// the fragment, then the fragment wrapped in a small document.
        /// </summary>
        private static string ToClipboardHtml(string fragment)
        {
            const string header = "Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\nStartFragment:{2:D10}\r\nEndFragment:{3:D10}\r\n";
            const string start = "<html><body><!--StartFragment-->";
            const string end = "<!--EndFragment--></body></html>";
            int headerLength = string.Format(header, 0, 0, 0, 0).Length;
            int startFragment = headerLength + Encoding.UTF8.GetByteCount(start);
            int endFragment = startFragment + Encoding.UTF8.GetByteCount(fragment);
            int endHtml = endFragment + Encoding.UTF8.GetByteCount(end);
            return string.Format(header, headerLength, endHtml, startFragment, endFragment) + start + fragment + end;
        }
    }
}
