/*
 * Holds the encoded sizes of one image as PNG and as JPEG, and picks the smaller format.
 */
namespace MarkdownEditLogic.Images
{
    public class ImageSaveInfo
    {
        public enum EBestFormat
        {
            JPG,
            PNG
        }

        public EBestFormat BestFormat
        {
            get
            {
                // PNG wins only when strictly smaller; a tie, or both sizes still at -1, gives
                // JPG.
                if(PngSize < JpgSize)
                {
                    return EBestFormat.PNG;
                }
                return EBestFormat.JPG;
            }
        }

        /// <summary>
        /// -1 marks a size not yet measured.
        /// </summary>
        private long _pngSize = -1;
        private long _jpgSize = -1;

        public long PngSize
        {
            get
            {
                return _pngSize;
            }
            set
            {
                _pngSize = value;
            }
        }

        public long JpgSize
        {
            get
            {
                return _jpgSize;
            }
            set
            {
                _jpgSize = value;
            }
        }
    }
}
