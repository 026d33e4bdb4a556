namespace com.calnodex.AdvRtMonitor.views.toolbars
{
    partial class frmInformations
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInformations));
            this.histogram1 = new com.calnodex.AdvRtMonitor.ui.HistogramChart();
            this.hiLowRegionChart1 = new com.calnodex.AdvRtMonitor.ui.HiLowRegionChart();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.paneHistogram = new System.Windows.Forms.Panel();
            this.paneHiLow = new System.Windows.Forms.Panel();
            this.panePreview = new System.Windows.Forms.Panel();
            this.tsBar = new System.Windows.Forms.ToolStrip();
            this.tsbHistogram = new System.Windows.Forms.ToolStripButton();
            this.tsHiLow = new System.Windows.Forms.ToolStripButton();
            this.tsPreview = new System.Windows.Forms.ToolStripButton();
            this.tsInterval = new System.Windows.Forms.ToolStripComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.paneHistogram.SuspendLayout();
            this.paneHiLow.SuspendLayout();
            this.panePreview.SuspendLayout();
            this.tsBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // histogram1
            // 
            this.histogram1.BackColor = System.Drawing.Color.Black;
            this.histogram1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.histogram1.Location = new System.Drawing.Point(12, 12);
            this.histogram1.Name = "histogram1";
            this.histogram1.Padding = new System.Windows.Forms.Padding(3);
            this.histogram1.Size = new System.Drawing.Size(336, 189);
            this.histogram1.TabIndex = 3;
            // 
            // hiLowRegionChart1
            // 
            this.hiLowRegionChart1.BackColor = System.Drawing.Color.Black;
            this.hiLowRegionChart1.Location = new System.Drawing.Point(12, 12);
            this.hiLowRegionChart1.Name = "hiLowRegionChart1";
            this.hiLowRegionChart1.Padding = new System.Windows.Forms.Padding(3);
            this.hiLowRegionChart1.Size = new System.Drawing.Size(243, 183);
            this.hiLowRegionChart1.TabIndex = 4;
            // 
            // picPreview
            // 
            this.picPreview.BackColor = System.Drawing.Color.Black;
            this.picPreview.Location = new System.Drawing.Point(12, 12);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(286, 297);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPreview.TabIndex = 9;
            this.picPreview.TabStop = false;
            // 
            // paneHistogram
            // 
            this.paneHistogram.Controls.Add(this.histogram1);
            this.paneHistogram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneHistogram.Location = new System.Drawing.Point(0, 25);
            this.paneHistogram.Name = "paneHistogram";
            this.paneHistogram.Size = new System.Drawing.Size(363, 229);
            this.paneHistogram.TabIndex = 5;
            // 
            // paneHiLow
            // 
            this.paneHiLow.Controls.Add(this.hiLowRegionChart1);
            this.paneHiLow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneHiLow.Location = new System.Drawing.Point(0, 25);
            this.paneHiLow.Name = "paneHiLow";
            this.paneHiLow.Size = new System.Drawing.Size(363, 229);
            this.paneHiLow.TabIndex = 6;
            this.paneHiLow.Visible = false;
            // 
            // panePreview
            // 
            this.panePreview.Controls.Add(this.picPreview);
            this.panePreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panePreview.Location = new System.Drawing.Point(0, 25);
            this.panePreview.Name = "panePreview";
            this.panePreview.Size = new System.Drawing.Size(363, 229);
            this.panePreview.TabIndex = 7;
            // 
            // tsBar
            // 
            this.tsBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHistogram,
            this.tsHiLow,
            this.tsPreview,
            this.tsInterval});
            this.tsBar.Location = new System.Drawing.Point(0, 0);
            this.tsBar.Name = "tsBar";
            this.tsBar.Size = new System.Drawing.Size(363, 25);
            this.tsBar.TabIndex = 8;
            // 
            // tsbHistogram
            // 
            this.tsbHistogram.Checked = true;
            this.tsbHistogram.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbHistogram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbHistogram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHistogram.Name = "tsbHistogram";
            this.tsbHistogram.Size = new System.Drawing.Size(67, 22);
            this.tsbHistogram.Text = "Histogram";
            this.tsbHistogram.Click += new System.EventHandler(this.tsbHistogram_Click);
            // 
            // tsHiLow
            // 
            this.tsHiLow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsHiLow.Image = ((System.Drawing.Image)(resources.GetObject("tsHiLow.Image")));
            this.tsHiLow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsHiLow.Name = "tsHiLow";
            this.tsHiLow.Size = new System.Drawing.Size(91, 22);
            this.tsHiLow.Text = "Hi-Low Region";
            this.tsHiLow.Click += new System.EventHandler(this.tsHiLow_Click);
            // 
            // tsPreview
            // 
            this.tsPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsPreview.Image = ((System.Drawing.Image)(resources.GetObject("tsPreview.Image")));
            this.tsPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPreview.Name = "tsPreview";
            this.tsPreview.Size = new System.Drawing.Size(52, 22);
            this.tsPreview.Text = "Preview";
            this.tsPreview.Click += new System.EventHandler(this.tsPreview_Click);
            // 
            // tsInterval
            // 
            this.tsInterval.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsInterval.Items.AddRange(new object[] {
            "Stop",
            "1 Second",
            "10 Seconds",
            "30 Seconds",
            "1 Minute",
            "",
            ""});
            this.tsInterval.Name = "tsInterval";
            this.tsInterval.Size = new System.Drawing.Size(121, 25);
            this.tsInterval.SelectedIndexChanged += new System.EventHandler(this.tsInterval_SelectedIndexChanged);
            // 
            // frmInformations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(363, 254);
            this.Controls.Add(this.paneHistogram);
            this.Controls.Add(this.paneHiLow);
            this.Controls.Add(this.panePreview);
            this.Controls.Add(this.tsBar);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft)
                        | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)
                        | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop)
                        | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.HideOnClose = true;
            this.Name = "frmInformations";
            this.Text = "Informations";
            this.DockStateChanged += new System.EventHandler(this.frmInformations_DockStateChanged);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.paneHistogram.ResumeLayout(false);
            this.paneHiLow.ResumeLayout(false);
            this.panePreview.ResumeLayout(false);
            this.tsBar.ResumeLayout(false);
            this.tsBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ui.HistogramChart histogram1;
        private ui.HiLowRegionChart hiLowRegionChart1;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.Panel paneHistogram;
        private System.Windows.Forms.Panel paneHiLow;
        private System.Windows.Forms.Panel panePreview;
        private System.Windows.Forms.ToolStrip tsBar;
        private System.Windows.Forms.ToolStripButton tsbHistogram;
        private System.Windows.Forms.ToolStripButton tsHiLow;
        private System.Windows.Forms.ToolStripButton tsPreview;
        private System.Windows.Forms.ToolStripComboBox tsInterval;
    }
}
