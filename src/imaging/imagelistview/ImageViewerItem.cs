using System.Drawing;

namespace com.calnodex.AdvRtMonitor.imaging.imagelistview
{
    /// <summary>
    /// The virtual key of a merge-dialog thumbnail made from an image in memory (an open viewer's
    /// image or a browsed file), with the file name it came from.
    /// </summary>
    public class ImageViewerItem
    {
        public ImageViewerItem(Bitmap bitmap, string filename)
        {
            Bitmap = bitmap;
            FileName = filename;
        }

        public Bitmap Bitmap { get; private set; }
        public string FileName { get; private set; }
    }
}
