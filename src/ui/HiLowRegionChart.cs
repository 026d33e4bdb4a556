/*
 * Plots where an ImageStatisticsEx's high and low points lie in the image, as red and blue dots on
 * a 240 by 180 plot with a dotted quarter grid. UpdateImageStatistics moves calls from other
 * threads onto the UI thread, and drawChart then renders a new off-screen bitmap and installs it
 * as BackgroundImage. The constructor and every Resize pin the control to the plot size plus its
 * frame. In camera view the vertical axis is flipped, so image row 0 lands at the bottom.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.imaging;

namespace com.calnodex.AdvRtMonitor.ui
{
    public class HiLowRegionChart : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Plot area in pixels; the bitmap and the control are 3 pixels larger so the 1-pixel white
        /// frame fits at offsets 0 and width+2.
        /// </summary>
        private const int width = 240;
        private const int height = 180;
        /// <summary>
        /// Latest rendered bitmap, rebuilt on each drawChart and also held by BackgroundImage.
        /// </summary>
        private Bitmap bmpBuff = null;
        private System.ComponentModel.IContainer components = null;

        public HiLowRegionChart()
        {
            InitializeComponent();

            this.Width = width + 3;
            this.Height = height + 3;
            this.BackColor = Color.Black;
        }

        /// <summary>
        /// Forces the size back to 243 by 183 whatever the layout asked for, then repaints.
        /// </summary>
        private void HiLowRegionChart_Resize(object sender, EventArgs e)
        {
            this.Width = width + 3;
            this.Height = height + 3;

            this.Invalidate();
        }


        private delegate void UpdateImageStatisticsDelegate( ImageStatisticsEx iStat );
        /// <summary>
        /// Invoke is synchronous, so the calling thread waits until the chart is drawn. Any
        /// exception from the call, including one thrown by drawChart, is caught here and that
        /// update is dropped.
        /// </summary>
        public void UpdateImageStatistics(ImageStatisticsEx iStat)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new UpdateImageStatisticsDelegate(this.UpdateImageStatistics),
                                new object[] { iStat });
                }
                catch (Exception)
                {
                }
            }
            else
            {

                drawChart(iStat);
            }
        }

        private void drawChart(ImageStatisticsEx iStat)
        {
            Rectangle rectPlot = new Rectangle(1, 1, width, height);

            // Defaults to the unflipped layout when Program.AppMain is null.
            bool isCameraView = false;
            if (Program.AppMain != null)
            {
                isCameraView = Program.AppMain.ActiveDocumentMode == ViewConstants.CameraView;
            }

            if (bmpBuff != null)
            {
                bmpBuff.Dispose();
            }

            bmpBuff = new Bitmap(width+3, height+3, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            using (Graphics g = Graphics.FromImage(bmpBuff))
            {
                g.DrawRectangle(Pens.White, new Rectangle(0, 0, width + 2, height + 2)); 
                
                using (Pen pen = new Pen(Color.LightGray))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                    // Integer division places the grid lines at y 45, 90, 135 and x 60, 120, 180.
                    for (int x = 1; x < 4; x++)
                    {
                            g.DrawLine(pen, rectPlot.Left, rectPlot.Height / 4 * x,
                                            rectPlot.Right, rectPlot.Height / 4 * x);
                            
                            g.DrawLine(pen, rectPlot.Width  / 4 * x, rectPlot.Top,
                                            rectPlot.Width  / 4 * x, rectPlot.Bottom);
                    }
                }
            } 
           

            if (iStat != null)
            {
                for(int i=0;i<iStat.HiPoints.Count;i++)
                {
                    int iY = 0;
                    // Multiplying before dividing keeps integer precision. For example, X 320 in a
                    // 640-wide image gives 240*320/640 = 120, drawn at bitmap x 121. An ImageWidth
                    // or ImageHeight of 0 throws DivideByZeroException.
                    int iX = rectPlot.Width * iStat.HiPoints[i].X / iStat.ImageWidth;
                    // In camera view, Y 0 maps to 180 (the bottom) and Y equal to ImageHeight maps
                    // to 0 (the top).
                    if( isCameraView )
                        iY = rectPlot.Height - rectPlot.Height * iStat.HiPoints[i].Y / iStat.ImageHeight;
                    else
                        iY = rectPlot.Height * iStat.HiPoints[i].Y / iStat.ImageHeight;

                    bmpBuff.SetPixel(iX + rectPlot.Left, iY + rectPlot.Top, Color.Red);
                }

                // Low points are drawn after high points, so blue overwrites red where both fall
                // on the same pixel.
                for( int i = 0; i < iStat.LowPoints.Count; i++ )
                {
                    int iY = 0;
                    int iX = rectPlot.Width  * iStat.LowPoints[i].X / iStat.ImageWidth;
                    if( isCameraView )
                        iY = rectPlot.Height - rectPlot.Height * iStat.LowPoints[i].Y / iStat.ImageHeight;
                    else
                        iY = rectPlot.Height * iStat.LowPoints[i].Y / iStat.ImageHeight;

                    bmpBuff.SetPixel(iX + rectPlot.Left, iY + rectPlot.Top, Color.Blue);
                }
            }

            if( bmpBuff != null )
            {
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                }
                // BackgroundImage and bmpBuff now refer to the same bitmap.
                this.BackgroundImage = bmpBuff;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && bmpBuff != null)
                bmpBuff.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer size set here is overridden by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HiLowRegionChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HiLowRegionChart";
            this.Size = new System.Drawing.Size(246, 202);
            this.Resize += new System.EventHandler(this.HiLowRegionChart_Resize);
            this.ResumeLayout(false);
        }
    }
}
