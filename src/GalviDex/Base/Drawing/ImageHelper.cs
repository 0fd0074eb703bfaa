using System.Drawing;
using System.Windows.Forms;

namespace GalviDex.Base.Drawing
{
    public static class ImageHelper
    {
        /// <summary>
        /// An image list of the given image size holding the images in order, so image i has
        /// index i. Images of another size are scaled to it.
        /// </summary>
        public static ImageList GetImageList(int width, int height, params Image[] images)
        {
            var imageList = new ImageList
            {
                ColorDepth = ColorDepth.Depth32Bit,
                ImageSize = new Size(width, height)
            };
            imageList.Images.AddRange(images);
            return imageList;
        }
    }
}
