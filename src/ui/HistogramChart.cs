/*
 * Draws a 256-bin histogram from an ImageStatisticsEx into an off-screen bitmap shown as
 * BackgroundImage, either as one gray channel or as overlaid red, green and blue channels.
 * UpdateImageStatistics moves calls onto the UI thread and stores the statistics in imgStat, so
 * the button handlers can redraw the last data. Four buttons keep the view state in their ImageKey
 * and Text. Each color button toggles its channel between its color key and "gray", and btnType
 * switches between scaling all channels to one shared peak ("Total") or each to its own peak
 * ("Each").
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.imaging;

namespace com.calnodex.AdvRtMonitor.ui
{
    public class HistogramChart : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// One column per bin, so every channel's Values must hold at least 256 entries.
        /// </summary>
        private const int width = 256;
        private const int height = 180;
        private const int padding = 3;
        /// <summary>
        /// Last statistics received; while null, drawChart draws only the frame and grid.
        /// </summary>
        private ImageStatisticsEx imgStat = null;
        private Bitmap bmpBuff = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnR;
        private System.Windows.Forms.Button btnG;
        private System.Windows.Forms.Button btnB;
        private System.Windows.Forms.ImageList il;
        private Button btnType;

        public HistogramChart()
        {
            InitializeComponent();

            // Places the buttons at x 265, just right of the plot, replacing their designer
            // positions.
            this.Width = width + 9 + btnR.Width;
            this.Height = height + 9;
            this.BackColor = Color.Black;

            btnType.Left = width + 9;
            btnR.Left = width + 9;
            btnG.Left = width + 9;
            btnB.Left = width + 9;
        }

        private void HistogramChart_Resize(object sender, EventArgs e)
        {
            this.Width = width + 9 + btnR.Width;
            this.Height = height + 9;

            this.Invalidate();
        }


        private delegate void UpdateImageStatisticsDelegate(ImageStatisticsEx iStat);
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
                imgStat = iStat;
                drawChart(iStat);
            }
        }

        private void drawChart(ImageStatisticsEx iStat)
        {
            if (bmpBuff != null)
            {
                bmpBuff.Dispose();
            }

            bmpBuff = new Bitmap(width + 9, height + 9,
                                  System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            using (Graphics g = Graphics.FromImage(bmpBuff))
            {
                g.DrawRectangle(Pens.White, new Rectangle(0, 0, width + 1, height + 2));

                Rectangle rectPlot = new Rectangle(1, 1, width, height);

                using (Pen pen = new Pen(Color.LightGray))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                    // Draws a single dotted cross at half height (y 90) and half width (x 128).
                    g.DrawLine(pen, rectPlot.Left, rectPlot.Height / 2,
                                    rectPlot.Right, rectPlot.Height / 2);

                    g.DrawLine(pen, rectPlot.Width / 2, rectPlot.Top,
                                    rectPlot.Width / 2, rectPlot.Bottom);
                }

                if (iStat != null)
                {
                    if (iStat.IsGrayscale)
                    {
                        // The baseline is y 181, the bottom of the plot, and each bar is a
                        // vertical line rising from it.
                        int iBaseline = rectPlot.Top + rectPlot.Height;

                        // limit on the chart height
                        int iMaxPixel = 0;
                        // The largest bin sets the scale so the tallest bar reaches full height.
                        // For example, with a max of 5000, a bin of 2500 gives 180*2500/5000 = 90,
                        // a line from y 91 to 181. A channel whose bins are all zero makes the
                        // divisor 0 and throws DivideByZeroException.
                        for (int i = 0; i < width; i++)
                        {
                            iMaxPixel = iMaxPixel < iStat.Gray.Values[i] ?
                                                    iStat.Gray.Values[i] : iMaxPixel;
                        }

                        for (int i = 0; i < width; i++)
                        {

                            g.DrawLine(Pens.LightGray,
                                        i + rectPlot.Left,
                                        iBaseline - rectPlot.Height * iStat.Gray.Values[i] / iMaxPixel,
                                        i + rectPlot.Left,
                                        iBaseline);
                        }
                    }
                    else
                    {
                        int iBaseline = rectPlot.Top + rectPlot.Height;

                        // limit on the chart height
                        int iMaxPixelR = 0;
                        int iMaxPixelG = 0;
                        int iMaxPixelB = 0;
                        // Starts at 180. If red is shown, it is replaced by the red peak; green
                        // and blue, when shown, can only raise it. For example, with red hidden, a
                        // green peak of 120 and a blue peak of 400 give 180, then 180, then 400.
                        int iMaxPixelTotal = height;

                        // Red is opaque while green and blue have alpha 150, so the later-drawn
                        // channels tint the bars already beneath them.
                        Pen penR = new Pen(Color.FromArgb(255, 255, 0, 0));
                        Pen penG = new Pen(Color.FromArgb(150, 0, 255, 0));
                        Pen penB = new Pen(Color.FromArgb(150, 0, 0, 255));

                        for (int i = 0; i < width; i++)
                        {
                            iMaxPixelR = iMaxPixelR < iStat.Red.Values[i] ?
                                                    iStat.Red.Values[i] : iMaxPixelR;

                            iMaxPixelG = iMaxPixelG < iStat.Green.Values[i] ?
                                                    iStat.Green.Values[i] : iMaxPixelG;

                            iMaxPixelB = iMaxPixelB < iStat.Blue.Values[i] ?
                                                    iStat.Blue.Values[i] : iMaxPixelB;
                        }

                        iMaxPixelTotal = (btnR.ImageKey == "red") ? iMaxPixelR : iMaxPixelTotal;
                        iMaxPixelTotal = (btnG.ImageKey == "green" && iMaxPixelTotal < iMaxPixelG) ?
                                                                      iMaxPixelG : iMaxPixelTotal;
                        iMaxPixelTotal = (btnB.ImageKey == "blue" && iMaxPixelTotal < iMaxPixelB) ?
                                                                      iMaxPixelB : iMaxPixelTotal;

                        bool bMax = false;
                        // Total mode divides every visible channel by the shared iMaxPixelTotal,
                        // which keeps relative heights comparable. Each mode divides by the
                        // channel's own peak.
                        if (btnType.Text == "Total")
                        {
                            bMax = true;
                        }

                        // Channels are drawn red, then green, then blue in each column; that order
                        // decides which translucent bar lies on top.
                        for (int i = 0; i < width; i++)
                        {
                            if (btnR.ImageKey == "red")
                            {
                                g.DrawLine(penR, i + rectPlot.Left,
                                    iBaseline - rectPlot.Height * iStat.Red.Values[i] / (bMax ? iMaxPixelTotal : iMaxPixelR),
                                    i + rectPlot.Left,
                                    iBaseline);
                            }

                            if (btnG.ImageKey == "green")
                            {
                                g.DrawLine(penG, i + rectPlot.Left,
                                    iBaseline - rectPlot.Height * iStat.Green.Values[i] / (bMax ? iMaxPixelTotal : iMaxPixelG),
                                    i + rectPlot.Left,
                                    iBaseline);
                            }

                            if (btnB.ImageKey == "blue")
                            {
                                g.DrawLine(penB, i + rectPlot.Left,
                                    iBaseline - rectPlot.Height * iStat.Blue.Values[i] / (bMax ? iMaxPixelTotal : iMaxPixelB),
                                    i + rectPlot.Left,
                                    iBaseline);
                            }
                        }

                        penR.Dispose();
                        penG.Dispose();
                        penB.Dispose();
                    }
                }
            }
            if (bmpBuff != null)
            {
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                }
                this.BackgroundImage = bmpBuff;
            }
        }

        /// <summary>
        /// Toggles red visibility, moves focus back to the parent because the buttons have no tab
        /// stop, and redraws the stored statistics without waiting for new data.
        /// </summary>
        private void btnR_Click(object sender, EventArgs e)
        {
            if (btnR.ImageKey == "red")
                btnR.ImageKey = "gray";
            else
                btnR.ImageKey = "red";

            this.Parent.Focus();
            drawChart(imgStat);
        }

        /// <summary>
        /// Same toggle for the green channel, between "green" and "gray".
        /// </summary>
        private void btnG_Click(object sender, EventArgs e)
        {
            if (btnG.ImageKey == "green")
                btnG.ImageKey = "gray";
            else
                btnG.ImageKey = "green";

            this.Parent.Focus();
            drawChart(imgStat);
        }

        /// <summary>
        /// Same toggle for the blue channel, between "blue" and "gray".
        /// </summary>
        private void btnB_Click(object sender, EventArgs e)
        {
            if (btnB.ImageKey == "blue")
                btnB.ImageKey = "gray";
            else
                btnB.ImageKey = "blue";

            this.Parent.Focus();
            drawChart(imgStat);
        }

        /// <summary>
        /// The branch tests ImageKey while drawChart tests Text; both are set together here so they
        /// stay in step.
        /// </summary>
        private void btnType_Click(object sender, EventArgs e)
        {
            if (btnType.ImageKey == "total")
            {
                btnType.ImageKey = "each";
                btnType.Text = "Each";
            }
            else
            {
                btnType.ImageKey = "total";
                btnType.Text = "Total";
            }

            this.Parent.Focus();
            drawChart(imgStat);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The image-list key names set here are the same strings the click handlers and drawChart
        /// compare against, so renaming a key here requires matching edits there.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistogramChart));
            this.btnG = new System.Windows.Forms.Button();
            this.il = new System.Windows.Forms.ImageList(this.components);
            this.btnB = new System.Windows.Forms.Button();
            this.btnR = new System.Windows.Forms.Button();
            this.btnType = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnG
            // 
            this.btnG.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnG.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnG.ImageKey = "green";
            this.btnG.ImageList = this.il;
            this.btnG.Location = new System.Drawing.Point(129, 59);
            this.btnG.Name = "btnG";
            this.btnG.Size = new System.Drawing.Size(71, 26);
            this.btnG.TabIndex = 1;
            this.btnG.TabStop = false;
            this.btnG.Text = "Green";
            this.btnG.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnG.UseVisualStyleBackColor = false;
            this.btnG.Click += new System.EventHandler(this.btnG_Click);
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            this.il.TransparentColor = System.Drawing.Color.Transparent;
            this.il.Images.SetKeyName(0, "red");
            this.il.Images.SetKeyName(1, "green");
            this.il.Images.SetKeyName(2, "blue");
            this.il.Images.SetKeyName(3, "gray");
            this.il.Images.SetKeyName(4, "total");
            this.il.Images.SetKeyName(5, "each");
            // 
            // btnB
            // 
            this.btnB.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnB.ImageKey = "blue";
            this.btnB.ImageList = this.il;
            this.btnB.Location = new System.Drawing.Point(129, 87);
            this.btnB.Name = "btnB";
            this.btnB.Size = new System.Drawing.Size(71, 26);
            this.btnB.TabIndex = 2;
            this.btnB.TabStop = false;
            this.btnB.Text = "Blue";
            this.btnB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnB.UseVisualStyleBackColor = false;
            this.btnB.Click += new System.EventHandler(this.btnB_Click);
            // 
            // btnR
            // 
            this.btnR.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnR.ImageKey = "red";
            this.btnR.ImageList = this.il;
            this.btnR.Location = new System.Drawing.Point(129, 31);
            this.btnR.Name = "btnR";
            this.btnR.Size = new System.Drawing.Size(71, 26);
            this.btnR.TabIndex = 0;
            this.btnR.TabStop = false;
            this.btnR.Text = "Red";
            this.btnR.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnR.UseVisualStyleBackColor = false;
            this.btnR.Click += new System.EventHandler(this.btnR_Click);
            // 
            // btnType
            // 
            this.btnType.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnType.ImageKey = "total";
            this.btnType.ImageList = this.il;
            this.btnType.Location = new System.Drawing.Point(129, 3);
            this.btnType.Name = "btnType";
            this.btnType.Size = new System.Drawing.Size(71, 26);
            this.btnType.TabIndex = 3;
            this.btnType.TabStop = false;
            this.btnType.Text = "Total";
            this.btnType.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnType.UseVisualStyleBackColor = false;
            this.btnType.Click += new System.EventHandler(this.btnType_Click);
            // 
            // HistogramChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.btnType);
            this.Controls.Add(this.btnB);
            this.Controls.Add(this.btnG);
            this.Controls.Add(this.btnR);
            this.Name = "HistogramChart";
            this.Size = new System.Drawing.Size(266, 187);
            this.Resize += new System.EventHandler(this.HistogramChart_Resize);
            this.ResumeLayout(false);
        }
    }
}
