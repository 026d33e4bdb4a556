using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using AForge.Imaging.Filters;

namespace com.calnodex.AdvRtMonitor.imaging.filters {
    /// <summary>
    /// Grayscale that keeps the 24/32 bpp format, so later filters of a sequence still get colour
    /// channels: each of R, G and B becomes the flat average (R + G + B) / 3.
    /// </summary>
    public class GrayscaleFlat : IFilter {
        public Bitmap Apply(Bitmap image) {
            return Each(image, (px, i) => px[i] = px[i + 1] = px[i + 2] = (byte)((px[i] + px[i + 1] + px[i + 2]) / 3));
        }

        /// <summary>
        /// A copy of the image, in its 24/32 bpp format, with op applied to each pixel's B, G, R bytes at px[i].
        /// </summary>
        internal static Bitmap Each(Bitmap image, System.Action<byte[], int> op) {
            Bitmap dst = AForge.Imaging.Image.Clone(image, image.PixelFormat);
            int bpp = System.Drawing.Image.GetPixelFormatSize(dst.PixelFormat) / 8;
            BitmapData data = dst.LockBits(new Rectangle(0, 0, dst.Width, dst.Height),
                                           ImageLockMode.ReadWrite, dst.PixelFormat);
            byte[] px = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, px, 0, px.Length);

            for (int y = 0; y < data.Height; y++) {
                for (int i = y * data.Stride, end = i + data.Width * bpp; i < end; i += bpp)
                    op(px, i);
            }

            Marshal.Copy(px, 0, data.Scan0, px.Length);
            dst.UnlockBits(data);
            return dst;
        }
    }
}
