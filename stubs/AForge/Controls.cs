// Stands in for AForge.NET's AForge.Controls.Histogram (with HistogramEventArgs/HistogramEventHandler) and
// AForge.Controls.ColorSlider, the WinForms controls of the levels dialog.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AForge.Controls {
    public delegate void HistogramEventHandler(object sender, HistogramEventArgs e);

    public class HistogramEventArgs : EventArgs {
        public HistogramEventArgs(int position) {
            Position = position;
        }

        public HistogramEventArgs(int min, int max) {
            Min = min;
            Max = max;
        }

        public int Position { get; private set; }
        public int Min { get; private set; }
        public int Max { get; private set; }
    }

    /// <summary>Bar chart of histogram values. Reports the value under the mouse (-1 when outside) and, when
    /// AllowSelection is set, the range dragged with the left button.</summary>
    public class Histogram : Control {
        private const int border = 2;
        private int[] values;
        private Color color = Color.Black;
        private bool tracking;
        private int start = -1, stop = -1;

        public Histogram() {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw, true);
        }

        public Color Color { set { color = value; Invalidate(); } }
        public bool AllowSelection { get; set; }
        /// <summary>
        /// The values are taken unchecked here. AForge's Histogram throws ArgumentException when a
        /// value is negative.
        /// </summary>
        public int[] Values { set { values = value; start = stop = -1; Invalidate(); } }

        public event HistogramEventHandler PositionChanged;
        public event HistogramEventHandler SelectionChanged;

        protected override void OnPaint(PaintEventArgs e) {
            Graphics g = e.Graphics;
            int w = Width - 2 * border, h = Height - 2 * border;
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            if (values == null || values.Length == 0 || w <= 0 || h <= 0)
                return;
            if (start >= 0) {
                int a = System.Math.Min(start, stop), b = System.Math.Max(start, stop);
                int x1 = border + a * w / values.Length, x2 = border + (b + 1) * w / values.Length;
                g.FillRectangle(Brushes.LightGray, x1, border, x2 - x1, h);
            }
            int max = 1;
            foreach (int v in values)
                max = System.Math.Max(max, v);
            using (Brush brush = new SolidBrush(color)) {
                for (int i = 0; i < values.Length; i++) {
                    int x1 = border + i * w / values.Length, x2 = border + (i + 1) * w / values.Length;
                    int bar = (int)((long)h * values[i] / max);
                    g.FillRectangle(brush, x1, border + h - bar, System.Math.Max(1, x2 - x1), bar);
                }
            }
        }

        private int valueAt(int x) {
            return (x - border) * values.Length / System.Math.Max(1, Width - 2 * border);
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            if (values == null || !AllowSelection || e.Button != MouseButtons.Left)
                return;
            tracking = true;
            start = stop = System.Math.Max(0, System.Math.Min(values.Length - 1, valueAt(e.X)));
            selectionChanged();
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if (values == null)
                return;
            int v = valueAt(e.X);
            if (tracking) {
                stop = System.Math.Max(0, System.Math.Min(values.Length - 1, v));
                selectionChanged();
            }
            else if (PositionChanged != null)
                PositionChanged(this, new HistogramEventArgs(v >= 0 && v < values.Length && e.X >= border ? v : -1));
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            tracking = false;
        }

        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            if (!tracking && PositionChanged != null)
                PositionChanged(this, new HistogramEventArgs(-1));
        }

        private void selectionChanged() {
            Invalidate();
            if (SelectionChanged != null)
                SelectionChanged(this, new HistogramEventArgs(System.Math.Min(start, stop), System.Math.Max(start, stop)));
        }
    }

    /// <summary>A black-to-EndColor bar with two draggable arrows for Min and Max (0..255).</summary>
    public class ColorSlider : Control {
        private const int margin = 6;
        private int min = 0, max = 255;
        private Color endColor = Color.White;
        private int dragging;   // 0 none, 1 min arrow, 2 max arrow

        public ColorSlider() {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw, true);
        }

        public int Min { get { return min; } set { min = value; Invalidate(); } }
        public int Max { get { return max; } set { max = value; Invalidate(); } }
        /// <summary>
        /// Only the end color can be set, and the bar always starts at black. AForge's ColorSlider
        /// also has StartColor and a Type that chooses other looks, such as threshold.
        /// </summary>
        public Color EndColor { set { endColor = value; Invalidate(); } }

        public event EventHandler ValuesChanging;
        public event EventHandler ValuesChanged;

        private int span { get { return System.Math.Max(1, Width - 2 * margin - 1); } }

        private int xOf(int v) {
            return margin + v * span / 255;
        }

        protected override void OnPaint(PaintEventArgs e) {
            Graphics g = e.Graphics;
            Rectangle bar = new Rectangle(margin, 2, span + 1, 9);
            if (bar.Width > 1) {
                using (Brush brush = new LinearGradientBrush(bar, Color.Black, endColor, LinearGradientMode.Horizontal))
                    g.FillRectangle(brush, bar);
            }
            g.DrawRectangle(SystemPens.ControlDark, bar);
            Brush arrow = Enabled ? Brushes.Black : SystemBrushes.GrayText;
            foreach (int v in new int[] { min, max }) {
                int x = xOf(v);
                g.FillPolygon(arrow, new Point[] { new Point(x, 12), new Point(x - 5, 20), new Point(x + 5, 20) });
            }
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            int dMin = System.Math.Abs(e.X - xOf(min)), dMax = System.Math.Abs(e.X - xOf(max));
            dragging = dMin < dMax || (dMin == dMax && e.X < xOf(min)) ? 1 : 2;
            moveTo(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if (dragging != 0)
                moveTo(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            if (dragging == 0)
                return;
            dragging = 0;
            if (ValuesChanged != null)
                ValuesChanged(this, EventArgs.Empty);
        }

        private void moveTo(int x) {
            int v = System.Math.Max(0, System.Math.Min(255, (x - margin) * 255 / span));
            if (dragging == 1)
                v = System.Math.Min(v, max);
            else
                v = System.Math.Max(v, min);
            if (v == (dragging == 1 ? min : max))
                return;
            if (dragging == 1)
                min = v;
            else
                max = v;
            Invalidate();
            if (ValuesChanging != null)
                ValuesChanging(this, EventArgs.Empty);
        }
    }
}
