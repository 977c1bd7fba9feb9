using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DAControls
{
    public static class ImageUtils
    {
        /// <summary>
        /// The bitmap at 96 DPI, so its Width and Height are its pixel size.
        /// </summary>
        public static BitmapSource ConvertBitmapTo96DPI(BitmapImage bitmapImage)
        {
            int width = bitmapImage.PixelWidth;
            int height = bitmapImage.PixelHeight;
            int stride = (width * bitmapImage.Format.BitsPerPixel + 7) / 8;
            var pixels = new byte[stride * height];
            bitmapImage.CopyPixels(pixels, stride, 0);
            return BitmapSource.Create(width, height, 96, 96, bitmapImage.Format, bitmapImage.Palette, pixels, stride);
        }
    }
}
