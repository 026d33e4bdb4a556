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
            Bitmap dst = AForge.Imaging.Image.Clone(image, image.PixelFormat);
            int bpp = System.Drawing.Image.GetPixelFormatSize(dst.PixelFormat) / 8;
            BitmapData data = dst.LockBits(new Rectangle(0, 0, dst.Width, dst.Height),
                                           ImageLockMode.ReadWrite, dst.PixelFormat);
            byte[] px = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, px, 0, px.Length);

            for (int y = 0; y < data.Height; y++) {
                for (int i = y * data.Stride, end = i + data.Width * bpp; i < end; i += bpp)
                    px[i] = px[i + 1] = px[i + 2] = (byte)((px[i] + px[i + 1] + px[i + 2]) / 3);
            }

            Marshal.Copy(px, 0, data.Scan0, px.Length);
            dst.UnlockBits(data);
            return dst;
        }
    }
}
