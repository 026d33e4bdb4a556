using System.Drawing;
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

            return GrayscaleFlat.Each(image, (px, i) => {
                int level = (px[i] + px[i + 1] + px[i + 2]) / 3;
                if (level > hi || level < low)
                    px[i] = px[i + 1] = px[i + 2] = 0;
            });
        }
    }
}
