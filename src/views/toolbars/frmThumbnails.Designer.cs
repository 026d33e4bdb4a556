namespace com.calnodex.AdvRtMonitor.views.toolbars
{
    partial class frmThumbnails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmThumbnails));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ilvThumbnails = new com.calnodex.AdvRtMonitor.lib.imagelistview.ImageListView();
            this.cxtMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsRename = new System.Windows.Forms.ToolStripMenuItem();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.cxtMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(934, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // ilvThumbnails
            // 
            this.ilvThumbnails.AllowCheckBoxClick = false;
            this.ilvThumbnails.BackColor = System.Drawing.Color.Black;
            this.ilvThumbnails.Colors = new com.calnodex.AdvRtMonitor.lib.imagelistview.ImageListViewColor(resources.GetString("ilvThumbnails.Colors"));
            this.ilvThumbnails.ColumnHeaderFont = new System.Drawing.Font("굴림", 9F);
            this.ilvThumbnails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ilvThumbnails.GroupHeaderFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.ilvThumbnails.IntegralScroll = true;
            this.ilvThumbnails.Location = new System.Drawing.Point(0, 25);
            this.ilvThumbnails.Name = "ilvThumbnails";
            this.ilvThumbnails.Size = new System.Drawing.Size(934, 237);
            this.ilvThumbnails.TabIndex = 1;
            this.ilvThumbnails.ItemClick += new com.calnodex.AdvRtMonitor.lib.imagelistview.ItemClickEventHandler(this.ilvThumbnails_ItemClick);
            this.ilvThumbnails.ItemHover += new com.calnodex.AdvRtMonitor.lib.imagelistview.ItemHoverEventHandler(this.ilvThumbnails_ItemHover);
            this.ilvThumbnails.ItemDoubleClick += new com.calnodex.AdvRtMonitor.lib.imagelistview.ItemDoubleClickEventHandler(this.ilvThumbnails_ItemDoubleClick);
            this.ilvThumbnails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ilvThumbnails_KeyDown);
            // 
            // cxtMenu
            // 
            this.cxtMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsOpen,
            this.tsRemove,
            this.tsDelete,
            this.tsRename});
            this.cxtMenu.Name = "cxtMenu";
            this.cxtMenu.Size = new System.Drawing.Size(289, 92);
            this.cxtMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cxtMenu_Opening);
            // 
            // tsOpen
            // 
            this.tsOpen.Name = "tsOpen";
            this.tsOpen.Size = new System.Drawing.Size(288, 22);
            this.tsOpen.Text = "Open";
            this.tsOpen.Click += new System.EventHandler(this.tsOpen_Click);
            // 
            // tsRemove
            // 
            this.tsRemove.Name = "tsRemove";
            this.tsRemove.Size = new System.Drawing.Size(288, 22);
            this.tsRemove.Text = "Remove Thumbnail(s)";
            this.tsRemove.Click += new System.EventHandler(this.tsRemove_Click);
            // 
            // tsDelete
            // 
            this.tsDelete.Name = "tsDelete";
            this.tsDelete.Size = new System.Drawing.Size(288, 22);
            this.tsDelete.Text = "Remove Thumbnail(s) and Delete File(s)";
            this.tsDelete.Click += new System.EventHandler(this.tsDelete_Click);
            // 
            // tsRename
            // 
            this.tsRename.Name = "tsRename";
            this.tsRename.Size = new System.Drawing.Size(288, 22);
            this.tsRename.Text = "Rename...";
            this.tsRename.Click += new System.EventHandler(this.tsRename_Click);
            // 
            // frmThumbnails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 262);
            this.Controls.Add(this.ilvThumbnails);
            this.Controls.Add(this.toolStrip1);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft)
                        | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)
                        | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop)
                        | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.HideOnClose = true;
            this.Name = "frmThumbnails";
            this.Text = "Thumbnails";
            this.DockStateChanged += new System.EventHandler(this.frmThumbnails_DockStateChanged);
            this.cxtMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private lib.imagelistview.ImageListView ilvThumbnails;
        private System.Windows.Forms.ContextMenuStrip cxtMenu;
        private System.Windows.Forms.ToolStripMenuItem tsOpen;
        private System.Windows.Forms.ToolStripMenuItem tsRemove;
        private System.Windows.Forms.ToolStripMenuItem tsDelete;
        private System.Windows.Forms.ToolStripMenuItem tsRename;
        private System.Windows.Forms.SaveFileDialog sfd;
    }
}
