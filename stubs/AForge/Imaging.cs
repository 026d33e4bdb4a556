// Stands in for AForge.NET's AForge.Imaging.Image (Clone) and AForge.Imaging.ImageStatistics, plus the pixel loop the
// filters share. Works on 24 and 32 bpp bitmaps; statistics read other formats converted to 32 bpp.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using AForge.Math;

namespace AForge.Imaging {
    public static class Image {
        /// <summary>A deep copy of source in the given pixel format.</summary>
        public static Bitmap Clone(Bitmap source, PixelFormat format) {
            Rectangle rect = new Rectangle(0, 0, source.Width, source.Height);
            Bitmap dst = new Bitmap(source.Width, source.Height, format);
            BitmapData s = source.LockBits(rect, ImageLockMode.ReadOnly, format);
            BitmapData d = dst.LockBits(rect, ImageLockMode.WriteOnly, format);
            byte[] buf = new byte[s.Stride * s.Height];
            Marshal.Copy(s.Scan0, buf, 0, buf.Length);
            Marshal.Copy(buf, 0, d.Scan0, buf.Length);
            dst.UnlockBits(d);
            source.UnlockBits(s);
            return dst;
        }
    }

    public class ImageStatistics {
        public ImageStatistics(Bitmap image) {
            int[] r = new int[256], g = new int[256], b = new int[256], gray = new int[256];
            bool isGray = true;
            Pixels.Each(image, ImageLockMode.ReadOnly, Pixels.ReadFormat(image), (px, i) => {
                b[px[i]]++;
                g[px[i + 1]]++;
                r[px[i + 2]]++;
                gray[(px[i] + px[i + 1] + px[i + 2]) / 3]++;
                if (px[i] != px[i + 1] || px[i] != px[i + 2])
                    isGray = false;
            });
            Red = new Histogram(r);
            Green = new Histogram(g);
            Blue = new Histogram(b);
            Gray = new Histogram(gray);
            IsGrayscale = isGray;
            PixelsCount = image.Width * image.Height;
        }

        public Histogram Red { get; private set; }
        public Histogram Green { get; private set; }
        public Histogram Blue { get; private set; }
        /// <summary>Histogram of (R + G + B) / 3.</summary>
        public Histogram Gray { get; private set; }
        /// <summary>True when every pixel has R == G == B.</summary>
        public bool IsGrayscale { get; private set; }
        public int PixelsCount { get; private set; }
    }

    /// <summary>Called with the pixel bytes and the index of one pixel's blue byte (then green, red, [alpha]).</summary>
    internal delegate void PixelOp(byte[] px, int i);

    internal static class Pixels {
        internal static PixelFormat ReadFormat(Bitmap image) {
            PixelFormat f = image.PixelFormat;
            return f == PixelFormat.Format24bppRgb || f == PixelFormat.Format32bppRgb ? f : PixelFormat.Format32bppArgb;
        }

        /// <summary>Runs op on every pixel of image locked in format; writes back unless read-only. Returns the bytes.</summary>
        internal static byte[] Each(Bitmap image, ImageLockMode mode, PixelFormat format, PixelOp op) {
            int bpp = Bitmap.GetPixelFormatSize(format) / 8;
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), mode, format);
            byte[] px = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, px, 0, px.Length);
            for (int y = 0; y < data.Height; y++) {
                for (int i = y * data.Stride, end = i + data.Width * bpp; i < end; i += bpp)
                    op(px, i);
            }
            if (mode != ImageLockMode.ReadOnly)
                Marshal.Copy(px, 0, data.Scan0, px.Length);
            image.UnlockBits(data);
            return px;
        }

        /// <summary>A copy of image (same 24/32 bpp format) with op run on every pixel.</summary>
        internal static Bitmap Apply(Bitmap image, PixelOp op) {
            Bitmap dst = Image.Clone(image, image.PixelFormat);
            Each(dst, ImageLockMode.ReadWrite, dst.PixelFormat, op);
            return dst;
        }

        /// <summary>A copy of image with each colour channel mapped through its table.</summary>
        internal static Bitmap Map(Bitmap image, byte[] red, byte[] green, byte[] blue) {
            return Apply(image, (px, i) => {
                px[i] = blue[px[i]];
                px[i + 1] = green[px[i + 1]];
                px[i + 2] = red[px[i + 2]];
            });
        }

        internal static byte[] Table(Func<int, double> f) {
            byte[] t = new byte[256];
            for (int v = 0; v < 256; v++)
                t[v] = Clamp(f(v));
            return t;
        }

        internal static byte Clamp(double v) {
            return (byte)(v < 0 ? 0 : v > 255 ? 255 : (int)(v + 0.5));
        }
    }
}
