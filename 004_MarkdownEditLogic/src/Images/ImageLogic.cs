/*
 * Helpers for sizing, naming and saving images. GetYForX keeps the aspect ratio when the width
 * changes, and GetNextFileName finds the lowest free numeric name across all known image
 * extensions. SaveImage resizes through ResizeImage before writing PNG or JPEG. GetImageSaveInfo
 * encodes a resized copy both ways in memory so the smaller format can be chosen.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace MarkdownEditLogic.Images
{
    public class ImageLogic
    {
        public int GetYForX(int x, int y, int newX)
        {
            // Scales by the old ratio: x=800, y=600, newX=400 gives 0.75 * 400 = 300;
            // Convert.ToInt32 rounds halves to even.
            double percent = Convert.ToDouble(y) / Convert.ToDouble(x);
            return Convert.ToInt32(newX * percent);
        }

        /// <summary>
        /// Returns next filename which is not exists, like: 1,2,3..
        /// </summary>
        /// <param name="folder"></param>
        /// <returns></returns>
        public string GetNextFileName(string folder)
        {
            int nextNum = 1;

            bool found = true;

            while (found)
            {
                // Checked without an extension, so a number is taken if it exists with any
                // extension in Consts.IMAGE_FILES; with 1 and 2 taken, the result is "3".
                string test = Path.Combine(folder, nextNum.ToString());
                if(ExistsImageFile(test))
                {
                    nextNum++;
                }
                else
                {
                    found = false;
                }
            }

            return nextNum.ToString();
        }

        private bool ExistsImageFile(string path)
        {
            foreach(string ext in Consts.IMAGE_FILES)
            {
                if(File.Exists(Path.ChangeExtension(path, ext)))
                {
                    return true;
                }
            }

            return false;
        }

        public void SaveImage(Image img, string fileName, Size sz)
        {
            // Resizes only when the size differs; otherwise the caller's image is saved as it is.
            // A resized copy is disposed after saving.
            Image original = img;
            if(img.Width != sz.Width || img.Height != sz.Height)
            {
                img = ResizeImage(img, sz);
            }
            // The extension must equal the constant exactly, case included; any other extension
            // writes no file.
            if(Path.GetExtension(fileName) == Consts.EXTENSION_PNG)
            {
                img.Save(fileName, ImageFormat.Png);
            }
            if (Path.GetExtension(fileName) == Consts.EXTENSION_JPG)
            {
                img.Save(fileName, ImageFormat.Jpeg);
            }
            if (img != original)
            {
                img.Dispose();
            }
        }

        public Image ResizeImage(Image imgToResize, Size size)
        {
            // The new Bitmap belongs to the caller, who must dispose it.
            return new Bitmap(imgToResize, size);
        }

        /// <summary>
        /// Image reader which is using no locking
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Image LoadImageNoLock(string path)
        {
            // Reading all bytes first releases the file at once; the MemoryStream stays open
            // because GDI+ needs it for the image's lifetime.
            byte[] bytes = System.IO.File.ReadAllBytes(path);
            MemoryStream ms = new MemoryStream(bytes);

            return Image.FromStream(ms);
        }

        public ImageSaveInfo GetImageSaveInfo(Image img, Size sz)
        {
            ImageSaveInfo info = new ImageSaveInfo();

            Image resized = ResizeImage(img, sz);

            using (MemoryStream jpgMemory = new MemoryStream())
            {
                resized.Save(jpgMemory, ImageFormat.Jpeg);
                // Sizes are in whole KiB by integer division, so a 1500-byte encoding reports 1.
                info.JpgSize = jpgMemory.Length / 1024;
            }
            using (MemoryStream pngMemory = new MemoryStream())
            {
                resized.Save(pngMemory, ImageFormat.Png);
                info.PngSize = pngMemory.Length / 1024;
            }
            resized.Dispose();
            return info;
        }
    }
}
