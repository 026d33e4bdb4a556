using System.Drawing;
using com.calnodex.AdvRtMonitor.lib.imagelistview;

namespace com.calnodex.AdvRtMonitor.imaging.imagelistview
{
    /// <summary>
    /// Serves ImageListView items keyed by an ImageViewerItem: the thumbnail is scaled from the
    /// item's bitmap and the source image is its file name.
    /// </summary>
    public class ImageViewerItemAdaptor : ImageListView.ImageListViewItemAdaptor
    {
        public override Image GetThumbnail(object key, Size size, UseEmbeddedThumbnails useEmbeddedThumbnails, bool useExifOrientation, bool useWIC)
        {
            return MakeThumbnail(((ImageViewerItem)key).Bitmap, size);
        }

        public override string GetSourceImage(object key)
        {
            return ((ImageViewerItem)key).FileName;
        }
    }
}
