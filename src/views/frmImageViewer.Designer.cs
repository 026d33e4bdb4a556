namespace com.calnodex.AdvRtMonitor.views
{
    partial class frmImageViewer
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImageViewer));
            this.picImage = new System.Windows.Forms.PictureBox();
            this.psdlg = new System.Windows.Forms.PageSetupDialog();
            this.pdlg = new System.Windows.Forms.PrintDialog();
            this.pDoc = new System.Drawing.Printing.PrintDocument();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.cdlg = new System.Windows.Forms.ColorDialog();
            this.fntdlg = new System.Windows.Forms.FontDialog();
            this.cmTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miClose = new System.Windows.Forms.ToolStripMenuItem();
            this.miCloseOthers = new System.Windows.Forms.ToolStripMenuItem();
            this.miCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miFileSaveDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileSaveDocumentAs = new System.Windows.Forms.ToolStripMenuItem();
            this.miRenameDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miImageEnhancement = new System.Windows.Forms.ToolStripMenuItem();
            this.timerRedraw = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.cmTab.SuspendLayout();
            this.mnuPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // picImage
            // 
            this.picImage.Location = new System.Drawing.Point(0, 0);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(534, 305);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 11;
            this.picImage.TabStop = false;
            this.picImage.Paint += new System.Windows.Forms.PaintEventHandler(this.picImage_Paint);
            this.picImage.MouseCaptureChanged += new System.EventHandler(this.picImage_MouseCaptureChanged);
            this.picImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseDown);
            this.picImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseMove);
            // 
            // pdlg
            // 
            this.pdlg.UseEXDialog = true;
            // 
            // pDoc
            // 
            this.pDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pDoc_PrintPage);
            // 
            // fntdlg
            // 
            this.fntdlg.Color = System.Drawing.Color.Blue;
            this.fntdlg.MaxSize = 72;
            this.fntdlg.MinSize = 8;
            this.fntdlg.ShowColor = true;
            // 
            // cmTab
            // 
            this.cmTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miClose,
            this.miCloseOthers,
            this.miCloseAll});
            this.cmTab.Name = "cmTab";
            this.cmTab.Size = new System.Drawing.Size(143, 70);
            // 
            // miClose
            // 
            this.miClose.Name = "miClose";
            this.miClose.Size = new System.Drawing.Size(142, 22);
            this.miClose.Text = "Close";
            this.miClose.Click += new System.EventHandler(this.miClose_Click);
            // 
            // miCloseOthers
            // 
            this.miCloseOthers.Name = "miCloseOthers";
            this.miCloseOthers.Size = new System.Drawing.Size(142, 22);
            this.miCloseOthers.Text = "Close Others";
            this.miCloseOthers.Click += new System.EventHandler(this.miCloseOthers_Click);
            // 
            // miCloseAll
            // 
            this.miCloseAll.Name = "miCloseAll";
            this.miCloseAll.Size = new System.Drawing.Size(142, 22);
            this.miCloseAll.Text = "Close All";
            this.miCloseAll.Click += new System.EventHandler(this.miCloseAll_Click);
            // 
            // mnuPanel
            // 
            this.mnuPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileSaveDocument,
            this.miFileSaveDocumentAs,
            this.miRenameDocument,
            this.toolStripMenuItem1,
            this.miImageEnhancement});
            this.mnuPanel.Name = "mnuViewer";
            this.mnuPanel.Size = new System.Drawing.Size(187, 98);
            this.mnuPanel.Opening += new System.ComponentModel.CancelEventHandler(this.mnuPanel_Opening);
            // 
            // miFileSaveDocument
            // 
            this.miFileSaveDocument.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.saveDocument;
            this.miFileSaveDocument.Name = "miFileSaveDocument";
            this.miFileSaveDocument.Size = new System.Drawing.Size(186, 22);
            this.miFileSaveDocument.Text = "Save &Document...";
            this.miFileSaveDocument.Click += new System.EventHandler(this.miFileSaveDocument_Click);
            // 
            // miFileSaveDocumentAs
            // 
            this.miFileSaveDocumentAs.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.saveas;
            this.miFileSaveDocumentAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miFileSaveDocumentAs.Name = "miFileSaveDocumentAs";
            this.miFileSaveDocumentAs.Size = new System.Drawing.Size(186, 22);
            this.miFileSaveDocumentAs.Text = "Save Document &As...";
            this.miFileSaveDocumentAs.Click += new System.EventHandler(this.miFileSaveDocumentAs_Click);
            // 
            // miRenameDocument
            // 
            this.miRenameDocument.Name = "miRenameDocument";
            this.miRenameDocument.Size = new System.Drawing.Size(186, 22);
            this.miRenameDocument.Text = "Rename...";
            this.miRenameDocument.Click += new System.EventHandler(this.miRenameDocument_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(183, 6);
            // 
            // miImageEnhancement
            // 
            this.miImageEnhancement.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.imageeffect;
            this.miImageEnhancement.Name = "miImageEnhancement";
            this.miImageEnhancement.Size = new System.Drawing.Size(186, 22);
            this.miImageEnhancement.Text = "Image Enhancement";
            this.miImageEnhancement.Click += new System.EventHandler(this.miImageEnhancement_Click);
            // 
            // timerRedraw
            // 
            this.timerRedraw.Tick += new System.EventHandler(this.timerRedraw_Tick);
            // 
            // frmImageViewer
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(590, 387);
            this.ContextMenuStrip = this.mnuPanel;
            this.Controls.Add(this.picImage);
            this.DockAreas = ((global::WeifenLuo.WinFormsUI.Docking.DockAreas)((global::WeifenLuo.WinFormsUI.Docking.DockAreas.Float | global::WeifenLuo.WinFormsUI.Docking.DockAreas.Document)));
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmImageViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TabPageContextMenuStrip = this.cmTab;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmImageViewer_Activated);
            this.Deactivate += new System.EventHandler(this.frmImageViewer_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmImageViewer_FormClosing);
            this.Load += new System.EventHandler(this.frmImageViewer_Load);
            this.Shown += new System.EventHandler(this.frmImageViewer_Shown);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.frmImageViewer_Scroll);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmImageViewer_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmImageViewer_DragEnter);
            this.Resize += new System.EventHandler(this.frmImageViewer_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.cmTab.ResumeLayout(false);
            this.mnuPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.PageSetupDialog psdlg;
        private System.Windows.Forms.PrintDialog pdlg;
        private System.Drawing.Printing.PrintDocument pDoc;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.ColorDialog cdlg;
        private System.Windows.Forms.FontDialog fntdlg;
        private System.Windows.Forms.ContextMenuStrip cmTab;
        private System.Windows.Forms.ToolStripMenuItem miClose;
        private System.Windows.Forms.ToolStripMenuItem miCloseOthers;
        private System.Windows.Forms.ToolStripMenuItem miCloseAll;
        private System.Windows.Forms.ContextMenuStrip mnuPanel;
        private System.Windows.Forms.ToolStripMenuItem miFileSaveDocument;
        private System.Windows.Forms.ToolStripMenuItem miFileSaveDocumentAs;
        private System.Windows.Forms.ToolStripMenuItem miRenameDocument;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem miImageEnhancement;
        private System.Windows.Forms.Timer timerRedraw;
    }
}
