using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using AForge.Math;

namespace com.calnodex.AdvRtMonitor.imaging {
    /// <summary>
    /// Per-channel histograms of an image plus where its brightest and darkest pixels lie. The
    /// level of a pixel is (R + G + B) / 3, the value counted in Gray.
    /// </summary>
    public class ImageStatisticsEx {
        public ImageStatisticsEx(Bitmap image) {
            AForge.Imaging.ImageStatistics stat = new AForge.Imaging.ImageStatistics(image);
            Red = stat.Red;
            Green = stat.Green;
            Blue = stat.Blue;
            Gray = stat.Gray;
            IsGrayscale = stat.IsGrayscale;
            ImageWidth = image.Width;
            ImageHeight = image.Height;
            HiPoints = new List<Point>();
            LowPoints = new List<Point>();

            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height),
                                             ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            byte[] px = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, px, 0, px.Length);
            image.UnlockBits(data);

            for (int y = 0; y < ImageHeight; y++) {
                for (int x = 0, i = y * data.Stride; x < ImageWidth; x++, i += 4) {
                    int level = (px[i] + px[i + 1] + px[i + 2]) / 3;
                    if (level == Gray.Max)
                        HiPoints.Add(new Point(x, y));
                    if (level == Gray.Min)
                        LowPoints.Add(new Point(x, y));
                }
            }
        }

        public Histogram Red { get; private set; }
        public Histogram Green { get; private set; }
        public Histogram Blue { get; private set; }
        public Histogram Gray { get; private set; }
        /// <summary>True when every pixel has R == G == B.</summary>
        public bool IsGrayscale { get; private set; }
        public int ImageWidth { get; private set; }
        public int ImageHeight { get; private set; }
        /// <summary>Positions of the pixels at the image's highest level (Gray.Max).</summary>
        public List<Point> HiPoints { get; private set; }
        /// <summary>Positions of the pixels at the image's lowest level (Gray.Min).</summary>
        public List<Point> LowPoints { get; private set; }
    }
}
