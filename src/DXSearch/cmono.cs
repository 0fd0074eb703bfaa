using System.Drawing;

namespace DXSearch
{
    /// <summary>
    /// The search form's icons. The art is not part of this program, so each one is a blank
    /// (transparent) placeholder of the size its name gives; every read returns a new bitmap.
    /// </summary>
    internal static class cmono
    {
        private static Bitmap Blank(int size) => new Bitmap(size, size);

        internal static Bitmap Window_24x24 => Blank(24);
        internal static Bitmap WindowsOverlapped_24x24 => Blank(24);
        internal static Bitmap QuestionButton_24x24 => Blank(24);
        internal static Bitmap ArrowCircularDouble_24x24 => Blank(24);
        internal static Bitmap Diskette_24x24 => Blank(24);
        internal static Bitmap Printer_24x24 => Blank(24);
        internal static Bitmap BowlArrowOut_24x24 => Blank(24);
        internal static Bitmap dotdotdot_24x24 => Blank(24);
        internal static Bitmap dotdotdot_16x16 => Blank(16);
        internal static Bitmap Plus_16x16 => Blank(16);
        internal static Bitmap Diskette_16x16 => Blank(16);
        internal static Bitmap Trashcan_16x16 => Blank(16);
        internal static Bitmap TwoDocuments_16x16 => Blank(16);
    }
}
