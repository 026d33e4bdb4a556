namespace com.calnodex.AdvRtMonitor.views
{
    partial class frmLiveCamera
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.paneLive = new System.Windows.Forms.Panel();
            this.paneOverlay = new System.Windows.Forms.Panel();
            this.picCam = new System.Windows.Forms.PictureBox();
            this.cmnCamera = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSaveDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.miDeviceProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.tmrAdvCapture = new System.Windows.Forms.Timer(this.components);
            this.cdlg = new System.Windows.Forms.ColorDialog();
            this.fntdlg = new System.Windows.Forms.FontDialog();
            this.timerFPS = new System.Windows.Forms.Timer(this.components);
            this.paneLive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCam)).BeginInit();
            this.cmnCamera.SuspendLayout();
            this.SuspendLayout();
            // 
            // paneLive
            // 
            this.paneLive.AutoScroll = true;
            this.paneLive.AutoSize = true;
            this.paneLive.BackColor = System.Drawing.Color.Black;
            this.paneLive.Controls.Add(this.paneOverlay);
            this.paneLive.Controls.Add(this.picCam);
            this.paneLive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneLive.Location = new System.Drawing.Point(0, 0);
            this.paneLive.Margin = new System.Windows.Forms.Padding(0);
            this.paneLive.Name = "paneLive";
            this.paneLive.Size = new System.Drawing.Size(662, 447);
            this.paneLive.TabIndex = 1;
            this.paneLive.Resize += new System.EventHandler(this.paneLive_Resize);
            // 
            // paneOverlay
            // 
            this.paneOverlay.BackColor = System.Drawing.Color.Transparent;
            this.paneOverlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneOverlay.Location = new System.Drawing.Point(0, 0);
            this.paneOverlay.Name = "paneOverlay";
            this.paneOverlay.Size = new System.Drawing.Size(662, 447);
            this.paneOverlay.TabIndex = 9;
            // 
            // picCam
            // 
            this.picCam.ContextMenuStrip = this.cmnCamera;
            this.picCam.Cursor = System.Windows.Forms.Cursors.Default;
            this.picCam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picCam.Location = new System.Drawing.Point(0, 0);
            this.picCam.Name = "picCam";
            this.picCam.Size = new System.Drawing.Size(290, 199);
            this.picCam.TabIndex = 8;
            this.picCam.TabStop = false;
            this.picCam.MouseCaptureChanged += new System.EventHandler(this.picCam_MouseCaptureChanged);
            this.picCam.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCam_MouseDown);
            this.picCam.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picCam_MouseMove);
            // 
            // cmnCamera
            // 
            this.cmnCamera.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSaveDocument,
            this.toolStripMenuItem15,
            this.miDeviceProperties});
            this.cmnCamera.Name = "cmnCamera";
            this.cmnCamera.Size = new System.Drawing.Size(170, 54);
            // 
            // miSaveDocument
            // 
            this.miSaveDocument.Name = "miSaveDocument";
            this.miSaveDocument.Size = new System.Drawing.Size(169, 22);
            this.miSaveDocument.Text = "Save &Document...";
            this.miSaveDocument.Click += new System.EventHandler(this.miSaveDocument_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(166, 6);
            // 
            // miDeviceProperties
            // 
            this.miDeviceProperties.Name = "miDeviceProperties";
            this.miDeviceProperties.Size = new System.Drawing.Size(169, 22);
            this.miDeviceProperties.Text = "Device Properties";
            this.miDeviceProperties.Click += new System.EventHandler(this.miDeviceProperties_Click);
            // 
            // tmrAdvCapture
            // 
            this.tmrAdvCapture.Tick += new System.EventHandler(this.tmrAdvCapture_Tick);
            // 
            // fntdlg
            // 
            this.fntdlg.Color = System.Drawing.Color.Blue;
            this.fntdlg.MaxSize = 72;
            this.fntdlg.MinSize = 8;
            this.fntdlg.ShowColor = true;
            // 
            // timerFPS
            // 
            this.timerFPS.Interval = 500;
            this.timerFPS.Tick += new System.EventHandler(this.timerFPS_Tick);
            // 
            // frmLiveCamera
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 447);
            this.Controls.Add(this.paneLive);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.KeyPreview = true;
            this.Name = "frmLiveCamera";
            this.Text = "Live Camera";
            this.Activated += new System.EventHandler(this.frmLiveCamera_Activated);
            this.Deactivate += new System.EventHandler(this.frmLiveCamera_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLiveCamera_FormClosing);
            this.Load += new System.EventHandler(this.frmLiveCamera_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmLiveCamera_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmLiveCamera_DragEnter);
            this.paneLive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCam)).EndInit();
            this.cmnCamera.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel paneLive;
        private System.Windows.Forms.PictureBox picCam;
        private System.Windows.Forms.Panel paneOverlay;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.ContextMenuStrip cmnCamera;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem miDeviceProperties;
        private System.Windows.Forms.Timer tmrAdvCapture;
        private System.Windows.Forms.ColorDialog cdlg;
        private System.Windows.Forms.FontDialog fntdlg;
        private System.Windows.Forms.ToolStripMenuItem miSaveDocument;
        private System.Windows.Forms.Timer timerFPS;
    }
}
