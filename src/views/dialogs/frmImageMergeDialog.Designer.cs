namespace com.calnodex.AdvRtMonitor.views.dialogs
{
	public partial class frmImageMergeDialog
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
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpDocuments = new System.Windows.Forms.TabPage();
			this.ilvTab = new com.calnodex.AdvRtMonitor.lib.imagelistview.ImageListView();
			this.label4 = new System.Windows.Forms.Label();
			this.tpThumbnails = new System.Windows.Forms.TabPage();
			this.ilvThumbnail = new com.calnodex.AdvRtMonitor.lib.imagelistview.ImageListView();
			this.label5 = new System.Windows.Forms.Label();
			this.tpBrowse = new System.Windows.Forms.TabPage();
			this.label8 = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblImage = new System.Windows.Forms.Label();
			this.picImage = new System.Windows.Forms.PictureBox();
			this.lvSelectedImages = new System.Windows.Forms.ListView();
			this.chSource = new System.Windows.Forms.ColumnHeader();
			this.chFilename = new System.Windows.Forms.ColumnHeader();
			this.chPath = new System.Windows.Forms.ColumnHeader();
			this.cmSelectedImages = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miExclude = new System.Windows.Forms.ToolStripMenuItem();
			this.btnSaveFile = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.txtTargetFile = new System.Windows.Forms.TextBox();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.label7 = new System.Windows.Forms.Label();
			this.cboTargetFileExt = new System.Windows.Forms.ComboBox();
			this.tabControl1.SuspendLayout();
			this.tpDocuments.SuspendLayout();
			this.tpThumbnails.SuspendLayout();
			this.tpBrowse.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
			this.cmSelectedImages.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCancel.Location = new System.Drawing.Point(612, 473);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnCancel.Size = new System.Drawing.Size(68, 26);
			this.btnCancel.TabIndex = 51;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOK.Location = new System.Drawing.Point(538, 473);
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnOK.Size = new System.Drawing.Size(68, 26);
			this.btnOK.TabIndex = 50;
			this.btnOK.Text = "&Merge";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpDocuments);
			this.tabControl1.Controls.Add(this.tpThumbnails);
			this.tabControl1.Controls.Add(this.tpBrowse);
			this.tabControl1.Location = new System.Drawing.Point(12, 24);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(393, 172);
			this.tabControl1.TabIndex = 52;
			// 
			// tpDocuments
			// 
			this.tpDocuments.Controls.Add(this.ilvTab);
			this.tpDocuments.Controls.Add(this.label4);
			this.tpDocuments.Location = new System.Drawing.Point(4, 22);
			this.tpDocuments.Name = "tpDocuments";
			this.tpDocuments.Padding = new System.Windows.Forms.Padding(3);
			this.tpDocuments.Size = new System.Drawing.Size(385, 146);
			this.tpDocuments.TabIndex = 0;
			this.tpDocuments.Text = "Tabs";
			this.tpDocuments.UseVisualStyleBackColor = true;
			// 
			// ilvTab
			// 
			this.ilvTab.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ilvTab.ColumnHeaderFont = new System.Drawing.Font("굴림", 9F);
			this.ilvTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ilvTab.GroupHeaderFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.ilvTab.Location = new System.Drawing.Point(3, 3);
			this.ilvTab.Name = "ilvTab";
			this.ilvTab.Size = new System.Drawing.Size(379, 140);
			this.ilvTab.TabIndex = 54;
			this.ilvTab.ItemClick += new com.calnodex.AdvRtMonitor.lib.imagelistview.ItemClickEventHandler(this.ilvTab_ItemClick);
			this.ilvTab.ItemDoubleClick += new com.calnodex.AdvRtMonitor.lib.imagelistview.ItemDoubleClickEventHandler(this.ilvTab_ItemDoubleClick);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 13);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(172, 12);
			this.label4.TabIndex = 0;
			this.label4.Text = "There is no image in the tabs";
			// 
			// tpThumbnails
			// 
			this.tpThumbnails.Controls.Add(this.ilvThumbnail);
			this.tpThumbnails.Controls.Add(this.label5);
			this.tpThumbnails.Location = new System.Drawing.Point(4, 22);
			this.tpThumbnails.Name = "tpThumbnails";
			this.tpThumbnails.Padding = new System.Windows.Forms.Padding(3);
			this.tpThumbnails.Size = new System.Drawing.Size(385, 146);
			this.tpThumbnails.TabIndex = 1;
			this.tpThumbnails.Text = "Thumbnails";
			this.tpThumbnails.UseVisualStyleBackColor = true;
			// 
			// ilvThumbnail
			// 
			this.ilvThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ilvThumbnail.ColumnHeaderFont = new System.Drawing.Font("굴림", 9F);
			this.ilvThumbnail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ilvThumbnail.GroupHeaderFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.ilvThumbnail.Location = new System.Drawing.Point(3, 3);
			this.ilvThumbnail.Name = "ilvThumbnail";
			this.ilvThumbnail.Size = new System.Drawing.Size(379, 140);
			this.ilvThumbnail.TabIndex = 55;
			this.ilvThumbnail.ItemClick += new com.calnodex.AdvRtMonitor.lib.imagelistview.ItemClickEventHandler(this.ilvThumbnail_ItemClick);
			this.ilvThumbnail.ItemDoubleClick += new com.calnodex.AdvRtMonitor.lib.imagelistview.ItemDoubleClickEventHandler(this.ilvThumbnail_ItemDoubleClick);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 13);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(240, 12);
			this.label5.TabIndex = 1;
			this.label5.Text = "There is no image in the thumbnails view";
			// 
			// tpBrowse
			// 
			this.tpBrowse.AllowDrop = true;
			this.tpBrowse.Controls.Add(this.label8);
			this.tpBrowse.Controls.Add(this.btnBrowse);
			this.tpBrowse.Location = new System.Drawing.Point(4, 22);
			this.tpBrowse.Name = "tpBrowse";
			this.tpBrowse.Size = new System.Drawing.Size(385, 146);
			this.tpBrowse.TabIndex = 2;
			this.tpBrowse.Text = "Browse Images";
			this.tpBrowse.UseVisualStyleBackColor = true;
			this.tpBrowse.DragDrop += new System.Windows.Forms.DragEventHandler(this.tpBrowse_DragDrop);
			this.tpBrowse.DragEnter += new System.Windows.Forms.DragEventHandler(this.tpBrowse_DragEnter);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label8.Location = new System.Drawing.Point(86, 41);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(213, 22);
			this.label8.TabIndex = 1;
			this.label8.Text = "Drag && Drop Files Here or";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(114, 78);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(141, 26);
			this.btnBrowse.TabIndex = 0;
			this.btnBrowse.Text = "Open File Browser...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(95, 12);
			this.label1.TabIndex = 55;
			this.label1.Text = "Image Sources:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 209);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 12);
			this.label2.TabIndex = 56;
			this.label2.Text = "Selected Images:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(10, 481);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(510, 20);
			this.label3.TabIndex = 57;
			this.label3.Text = "Drag and Drop or Double Click in Image Source to Add a Image into Selected Image " +
				"List";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblImage);
			this.groupBox2.Controls.Add(this.picImage);
			this.groupBox2.Location = new System.Drawing.Point(411, 9);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(269, 387);
			this.groupBox2.TabIndex = 58;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Informations:";
			// 
			// lblImage
			// 
			this.lblImage.Location = new System.Drawing.Point(6, 225);
			this.lblImage.Name = "lblImage";
			this.lblImage.Size = new System.Drawing.Size(256, 150);
			this.lblImage.TabIndex = 1;
			// 
			// picImage
			// 
			this.picImage.Location = new System.Drawing.Point(6, 20);
			this.picImage.Name = "picImage";
			this.picImage.Size = new System.Drawing.Size(256, 192);
			this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picImage.TabIndex = 0;
			this.picImage.TabStop = false;
			// 
			// lvSelectedImages
			// 
			this.lvSelectedImages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSource,
            this.chFilename,
            this.chPath});
			this.lvSelectedImages.ContextMenuStrip = this.cmSelectedImages;
			this.lvSelectedImages.FullRowSelect = true;
			this.lvSelectedImages.Location = new System.Drawing.Point(12, 224);
			this.lvSelectedImages.Name = "lvSelectedImages";
			this.lvSelectedImages.Size = new System.Drawing.Size(392, 172);
			this.lvSelectedImages.TabIndex = 59;
			this.lvSelectedImages.UseCompatibleStateImageBehavior = false;
			this.lvSelectedImages.View = System.Windows.Forms.View.Details;
			this.lvSelectedImages.Click += new System.EventHandler(this.lvSelectedImages_Click);
			this.lvSelectedImages.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvSelectedImages_DragDrop);
			// 
			// chSource
			// 
			this.chSource.Text = "Source";
			this.chSource.Width = 50;
			// 
			// chFilename
			// 
			this.chFilename.Text = "Filename";
			this.chFilename.Width = 150;
			// 
			// chPath
			// 
			this.chPath.Text = "Path";
			this.chPath.Width = 220;
			// 
			// cmSelectedImages
			// 
			this.cmSelectedImages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miExclude});
			this.cmSelectedImages.Name = "cmSelectedImages";
			this.cmSelectedImages.Size = new System.Drawing.Size(165, 26);
			this.cmSelectedImages.Opening += new System.ComponentModel.CancelEventHandler(this.cmSelectedImages_Opening);
			// 
			// miExclude
			// 
			this.miExclude.Name = "miExclude";
			this.miExclude.Size = new System.Drawing.Size(164, 22);
			this.miExclude.Text = "Exclude Selected";
			this.miExclude.Click += new System.EventHandler(this.miExclude_Click);
			// 
			// btnSaveFile
			// 
			this.btnSaveFile.Location = new System.Drawing.Point(648, 421);
			this.btnSaveFile.Name = "btnSaveFile";
			this.btnSaveFile.Size = new System.Drawing.Size(32, 23);
			this.btnSaveFile.TabIndex = 60;
			this.btnSaveFile.Text = "...";
			this.btnSaveFile.UseVisualStyleBackColor = true;
			this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(10, 426);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(101, 12);
			this.label6.TabIndex = 61;
			this.label6.Text = "Target Filename:";
			// 
			// txtTargetFile
			// 
			this.txtTargetFile.Location = new System.Drawing.Point(117, 423);
			this.txtTargetFile.Name = "txtTargetFile";
			this.txtTargetFile.Size = new System.Drawing.Size(434, 21);
			this.txtTargetFile.TabIndex = 62;
			// 
			// ofd
			// 
			this.ofd.Multiselect = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(115, 447);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(261, 12);
			this.label7.TabIndex = 63;
			this.label7.Text = "(supported extensions : .png, .jpg, .bmp, .tif)";
			// 
			// cboTargetFileExt
			// 
			this.cboTargetFileExt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTargetFileExt.FormattingEnabled = true;
			this.cboTargetFileExt.Items.AddRange(new object[] {
            ".JPG",
            ".TIF",
            ".BMP",
            ".PNG"});
			this.cboTargetFileExt.Location = new System.Drawing.Point(557, 423);
			this.cboTargetFileExt.Name = "cboTargetFileExt";
			this.cboTargetFileExt.Size = new System.Drawing.Size(85, 20);
			this.cboTargetFileExt.TabIndex = 64;
			// 
			// frmImageMergeDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(692, 511);
			this.Controls.Add(this.cboTargetFileExt);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.txtTargetFile);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btnSaveFile);
			this.Controls.Add(this.lvSelectedImages);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmImageMergeDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Merge Images...";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.frmImageMergeDialog_Load);
			this.tabControl1.ResumeLayout(false);
			this.tpDocuments.ResumeLayout(false);
			this.tpDocuments.PerformLayout();
			this.tpThumbnails.ResumeLayout(false);
			this.tpThumbnails.PerformLayout();
			this.tpBrowse.ResumeLayout(false);
			this.tpBrowse.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
			this.cmSelectedImages.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpDocuments;
		private System.Windows.Forms.TabPage tpThumbnails;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabPage tpBrowse;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.PictureBox picImage;
		private com.calnodex.AdvRtMonitor.lib.imagelistview.ImageListView ilvTab;
		private com.calnodex.AdvRtMonitor.lib.imagelistview.ImageListView ilvThumbnail;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label lblImage;
		private System.Windows.Forms.ListView lvSelectedImages;
		private System.Windows.Forms.ColumnHeader chSource;
		private System.Windows.Forms.ColumnHeader chFilename;
		private System.Windows.Forms.ColumnHeader chPath;
		private System.Windows.Forms.Button btnSaveFile;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtTargetFile;
		private System.Windows.Forms.SaveFileDialog sfd;
		private System.Windows.Forms.OpenFileDialog ofd;
		private System.Windows.Forms.ContextMenuStrip cmSelectedImages;
		private System.Windows.Forms.ToolStripMenuItem miExclude;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cboTargetFileExt;
		#endregion
	}
}
