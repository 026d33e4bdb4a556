/*
 * Draws three green rectangle outlines: a tall one over the left quarter of the control and two
 * stacked on the right, split at one third of the height. Construction and every resize clamp the
 * control to at least 100 by 100 pixels and then force a repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.calnodex.AdvRtMonitor.ui
{
    public partial class HeightGauge : UserControl
    {
        public HeightGauge()
        {
            InitializeComponent();
            initSize();
        }

        private void HeightGauge_Resize(object sender, EventArgs e)
        {
            initSize();
        }

        private void HeightGauge_Paint(object sender, PaintEventArgs e)
        {
            // For a 200 by 150 client area, width and height are both 50. That makes rectBig
            // (0,0,50,149), rectSmallUp (53,0,146,50) and rectSmallDown (53,53,146,96), and the
            // 3-pixel offsets leave gaps between the rectangles.
            int width = this.ClientSize.Width / 4;
            int height = this.ClientSize.Height / 3;

            Rectangle rectBig = new Rectangle(0, 0, width, this.ClientSize.Height - 1);
            Rectangle rectSmallUp = new Rectangle(width + 3, 0, this.ClientSize.Width - width - 4, height);
            Rectangle rectSmallDown = new Rectangle(width + 3, height + 3, this.ClientSize.Width - width - 4, this.ClientSize.Height - height - 4);

            // The paint event owns its Graphics, so it is used but not disposed here.
            Graphics g = e.Graphics;
            g.Clear(BackColor);

            using (Pen p = new Pen(Color.Green))
            {
                p.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                g.DrawRectangles(p, new Rectangle[] { rectBig, rectSmallUp, rectSmallDown });
            } // using
        }

        private void initSize()
        {
            if (this.Width < 100)
            {
                this.Width = 100;
            }

            if (this.Height < 100)
            {
                this.Height = 100;
            }

            this.Refresh();
        }
    }
}
