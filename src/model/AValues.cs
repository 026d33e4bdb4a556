using System.Drawing;

namespace com.calnodex.AdvRtMonitor.model {
    // Point, colour and size in a form LitJson can save and load (public parameterless
    // constructor, public get/set properties of types it writes).

    public class APoint {
        public int X { get; set; }
        public int Y { get; set; }

        public APoint() {
        }

        public APoint(Point p) {
            X = p.X;
            Y = p.Y;
        }

        public Point GetPoint() {
            return new Point(X, Y);
        }
    }

    public class AColor {
        /// <summary>
        /// Color.ToArgb value.
        /// </summary>
        public int ARGB { get; set; }

        public AColor() {
        }

        public AColor(Color c) {
            ARGB = c.ToArgb();
        }

        public Color GetColor() {
            return Color.FromArgb(ARGB);
        }
    }

    /// <summary>
    /// Compares by value, so a size read back from the configuration equals the one written.
    /// </summary>
    public class ASize {
        public int Width { get; set; }
        public int Height { get; set; }

        public ASize() {
        }

        public ASize(int width, int height) {
            Width = width;
            Height = height;
        }

        public Size GetSize() {
            return new Size(Width, Height);
        }

        public override bool Equals(object obj) {
            ASize size = obj as ASize;
            return size != null && size.Width == Width && size.Height == Height;
        }

        public override int GetHashCode() {
            return GetSize().GetHashCode();
        }
    }

    /// <summary>
    /// Type of MObject.HSV; nothing reads or writes its contents yet.
    /// </summary>
    public class HSV {
    }
}
