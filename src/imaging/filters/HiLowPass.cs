using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using AForge.Imaging.Filters;

namespace com.calnodex.AdvRtMonitor.imaging.filters {
    /// <summary>
    /// The live view's "Hi Cut" / "Low Cut": a threshold at the level, (R + G + B) / 3, of a colour
    /// picked from the picture. Pixels above the hi colour's level and pixels below the low
    /// colour's level turn black; the others keep their colour. Color.Empty turns that side off.
    /// </summary>
    public class HiLowPass : IFilter {
        private Color hiPassColor;
        private Color lowPassColor;

        public HiLowPass(Color hiPassColor, Color lowPassColor) {
            this.hiPassColor = hiPassColor;
            this.lowPassColor = lowPassColor;
        }

        public Bitmap Apply(Bitmap image) {
            int hi = hiPassColor.IsEmpty ? 255 : (hiPassColor.R + hiPassColor.G + hiPassColor.B) / 3;
            int low = lowPassColor.IsEmpty ? 0 : (lowPassColor.R + lowPassColor.G + lowPassColor.B) / 3;

            Bitmap dst = AForge.Imaging.Image.Clone(image, image.PixelFormat);
            int bpp = System.Drawing.Image.GetPixelFormatSize(dst.PixelFormat) / 8;
            BitmapData data = dst.LockBits(new Rectangle(0, 0, dst.Width, dst.Height),
                                           ImageLockMode.ReadWrite, dst.PixelFormat);
            byte[] px = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, px, 0, px.Length);

            for (int y = 0; y < data.Height; y++) {
                for (int i = y * data.Stride, end = i + data.Width * bpp; i < end; i += bpp) {
                    int level = (px[i] + px[i + 1] + px[i + 2]) / 3;
                    if (level > hi || level < low)
                        px[i] = px[i + 1] = px[i + 2] = 0;
                }
            }

            Marshal.Copy(px, 0, data.Scan0, px.Length);
            dst.UnlockBits(data);
            return dst;
        }
    }
}
