// Stands in for AForge.NET's AForge.Imaging.Filters used by this project: IFilter, FiltersSequence, Invert,
// ChannelFiltering, BrightnessCorrection, ContrastCorrection, GammaCorrection, SaturationCorrection, LevelsLinear, Merge.
// Each Apply returns a new bitmap in the source's 24 or 32 bpp format; alpha is left as it is except in Merge.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging.Filters {
    public interface IFilter {
        Bitmap Apply(Bitmap image);
    }

    /// <summary>Runs its filters in order, each on the previous one's result.</summary>
    public class FiltersSequence : Collection<IFilter>, IFilter {
        public Bitmap Apply(Bitmap image) {
            if (Count == 0)
                throw new InvalidOperationException("No filters in the sequence.");
            Bitmap dst = null;
            foreach (IFilter filter in this) {
                Bitmap next = filter.Apply(dst ?? image);
                if (dst != null)
                    dst.Dispose();
                dst = next;
            }
            return dst;
        }
    }

    public class Invert : IFilter {
        public Bitmap Apply(Bitmap image) {
            byte[] t = Pixels.Table(v => 255 - v);
            return Pixels.Map(image, t, t, t);
        }
    }

    /// <summary>Keeps each channel's values inside its range and sets the others to 0.</summary>
    public class ChannelFiltering : IFilter {
        private IntRange red, green, blue;

        public ChannelFiltering(IntRange red, IntRange green, IntRange blue) {
            this.red = red;
            this.green = green;
            this.blue = blue;
        }

        public Bitmap Apply(Bitmap image) {
            return Pixels.Map(image, table(red), table(green), table(blue));
        }

        private static byte[] table(IntRange r) {
            return Pixels.Table(v => v >= r.Min && v <= r.Max ? v : 0);
        }
    }

    /// <summary>Adds adjustValue (-255..255) to every channel.</summary>
    public class BrightnessCorrection : IFilter {
        private int adjust;

        public BrightnessCorrection(int adjustValue) {
            adjust = adjustValue;
        }

        public Bitmap Apply(Bitmap image) {
            byte[] t = Pixels.Table(v => v + adjust);
            return Pixels.Map(image, t, t, t);
        }
    }

    /// <summary>factor -255..255: positive stretches the levels factor/2..255-factor/2 to 0..255, negative squeezes
    /// 0..255 into -factor/2..255+factor/2.</summary>
    public class ContrastCorrection : IFilter {
        private int factor;

        public ContrastCorrection(int factor) {
            this.factor = factor;
        }

        public Bitmap Apply(Bitmap image) {
            double k = System.Math.Min(127, System.Math.Abs(factor) / 2);
            byte[] t = factor > 0 ? Pixels.Table(v => (v - k) * 255 / (255 - 2 * k))
                                  : Pixels.Table(v => k + v * (255 - 2 * k) / 255);
            return Pixels.Map(image, t, t, t);
        }
    }

    /// <summary>v' = 255 * (v / 255) ^ (1 / gamma): gamma above 1 brightens.</summary>
    public class GammaCorrection : IFilter {
        private double gamma;

        public GammaCorrection(double gamma) {
            this.gamma = gamma;
        }

        public Bitmap Apply(Bitmap image) {
            byte[] t = Pixels.Table(v => 255 * System.Math.Pow(v / 255.0, 1 / gamma));
            return Pixels.Map(image, t, t, t);
        }
    }

    /// <summary>Adds adjustValue (-1..1) to the HSL saturation of every pixel, keeping hue and lightness.</summary>
    public class SaturationCorrection : IFilter {
        private float adjust;

        public SaturationCorrection(float adjustValue) {
            adjust = adjustValue;
        }

        public Bitmap Apply(Bitmap image) {
            return Pixels.Apply(image, (px, i) => {
                int max = System.Math.Max(px[i], System.Math.Max(px[i + 1], px[i + 2]));
                int min = System.Math.Min(px[i], System.Math.Min(px[i + 1], px[i + 2]));
                if (max == min)
                    return;
                // In HSL each channel is L + (c - L) scaled by the saturation, for a fixed hue and lightness.
                double l = (max + min) / 2.0;
                double s = (max - min) / (255 - System.Math.Abs(max + min - 255.0));
                double k = System.Math.Max(0, System.Math.Min(1, s + adjust)) / s;
                for (int c = i; c < i + 3; c++)
                    px[c] = Pixels.Clamp(l + (px[c] - l) * k);
            });
        }
    }

    /// <summary>Maps each channel's input range linearly onto its output range; values outside clip to the ends.</summary>
    public class LevelsLinear : IFilter {
        public IntRange InRed { get; set; } = new IntRange(0, 255);
        public IntRange InGreen { get; set; } = new IntRange(0, 255);
        public IntRange InBlue { get; set; } = new IntRange(0, 255);
        public IntRange OutRed { get; set; } = new IntRange(0, 255);
        public IntRange OutGreen { get; set; } = new IntRange(0, 255);
        public IntRange OutBlue { get; set; } = new IntRange(0, 255);

        public Bitmap Apply(Bitmap image) {
            return Pixels.Map(image, table(InRed, OutRed), table(InGreen, OutGreen), table(InBlue, OutBlue));
        }

        private static byte[] table(IntRange input, IntRange output) {
            return Pixels.Table(v => v <= input.Min ? output.Min : v >= input.Max ? output.Max
                : output.Min + (double)(v - input.Min) * (output.Max - output.Min) / (input.Max - input.Min));
        }
    }

    /// <summary>Keeps the larger value of each byte (channels and alpha) of the image and the overlay, which must
    /// have the same size and pixel format.</summary>
    public class Merge : IFilter {
        private Bitmap overlay;

        public Merge(Bitmap overlayImage) {
            overlay = overlayImage;
        }

        public Bitmap Apply(Bitmap image) {
            if (overlay.Size != image.Size || overlay.PixelFormat != image.PixelFormat)
                throw new ArgumentException("The overlay image must have the size and pixel format of the source image.");
            byte[] ov = Pixels.Each(overlay, ImageLockMode.ReadOnly, overlay.PixelFormat, (px, i) => { });
            int bpp = Bitmap.GetPixelFormatSize(image.PixelFormat) / 8;
            return Pixels.Apply(image, (px, i) => {
                for (int c = i; c < i + bpp; c++)
                    if (ov[c] > px[c])
                        px[c] = ov[c];
            });
        }
    }
}
