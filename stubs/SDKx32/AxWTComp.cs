// Stand-in for the ActiveX drawing viewer (a 32-bit COM control, which can't run here): it shows
// the drawing data it is given as an image, and a blank area where there is none or the data is
// not an image format that System.Drawing reads.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalviDex.SDKx32.UI.Controls
{
    public class AxWTComp : PictureBox
    {
        public AxWTComp()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        public bool isDirty { get; set; }

        private object _value;

        /// <summary>
        /// The drawing's bytes.
        /// </summary>
        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                Image?.Dispose();
                Image = null;
                if (value is byte[] data && data.Length > 0)
                {
                    try { Image = new Bitmap(new MemoryStream(data)); }
                    catch (System.ArgumentException) { }
                }
            }
        }
    }
}
