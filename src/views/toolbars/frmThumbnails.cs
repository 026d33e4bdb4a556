/*
 * Keeps a dockable list of image file thumbnails, newest first and trimmed to 200 entries, and
 * lets the user open, remove, delete or rename them from a context menu. Items are added by path
 * through AddThumbnail. A rename moves the file on disk, replaces the list item with a new one at
 * the same index, and passes the new name to any open image viewer showing the old path. Menu
 * entries are enabled in cxtMenu_Opening from the selection count. Double-click and hover go
 * through the main window to open files and show status text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using com.calnodex.AdvRtMonitor.lib.imagelistview;
using com.calnodex.AdvRtMonitor.common;

namespace com.calnodex.AdvRtMonitor.views.toolbars
{
    public partial class frmThumbnails : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public event viewStateChanged ViewStateChanged;

        private const string RENAME_MSG = "Document : {0}\nDo you want to rename this document?";
        private const string RENAME_TITLE = "Rename Document";
        /// <summary>
        /// Upper bound on list entries; the oldest entries, at the end of the list, are dropped
        /// first.
        /// </summary>
        private const int MAX_THUMBNAILS = 200;
        private const int THUMBNAIL_SIZE = 120;

        private Configurations config;

        internal int ThumbnailCount
        {
            get {  return ilvThumbnails.Items.Count;  }
        }

        /// <summary>
        /// Returns the list's own collection, so changes made through it show in the view.
        /// </summary>
        internal ImageListView.ImageListViewItemCollection ThumbnailItems
        {
            get { return ilvThumbnails.Items;  }
        }

        public frmThumbnails()
        {
            config = Configurations.GetInstance();

            InitializeComponent();

            // The tool strip has no items and stays hidden.
            toolStrip1.Visible = false;
        }

        private void frmThumbnails_DockStateChanged(object sender, EventArgs e)
        {
            if (ViewStateChanged != null)
                ViewStateChanged(DockState);
        }

        public void AppMain_ActiveDocumentChanged(WeifenLuo.WinFormsUI.Docking.DockContent doc)
        {
        }

        /// <summary>
        /// New paths go in at index 0, so the end of the list holds the oldest. Example: with 200
        /// items the loop removes index 199 once, and the insert brings the count back to 200. The
        /// item shows only the file name, while FileName keeps the full path.
        /// </summary>
        internal void AddThumbnail(string name)
        {
            if (ilvThumbnails.Items.Count >= MAX_THUMBNAILS)
            {
                for (int i = 0; i < ilvThumbnails.Items.Count - MAX_THUMBNAILS + 1; i++)
                    ilvThumbnails.Items.RemoveAt(MAX_THUMBNAILS-1);
            }
            ImageListViewItem item = new ImageListViewItem(name, Path.GetFileName(name));
            ilvThumbnails.Items.Insert(0, item);
        }

        internal void AddThumbnail(string name, Image image)
        { }

        /// <summary>
        /// Updates only the list and touches no file. The first item whose path equals srcName
        /// exactly is replaced at the same index by a new item for destName; when nothing matches,
        /// nothing happens.
        /// </summary>
        internal void RenameDocument(string srcName, string destName)
        {
            ImageListViewItem item = null;
            foreach (ImageListViewItem it in ilvThumbnails.Items)
            {
                if (it.FileName == srcName)
                {
                    item = it;
                    break;
                }
            }

            if (item != null)
            {
                int index = item.Index;
                ilvThumbnails.Items.Remove(item);
                ilvThumbnails.Items.Insert(index, new ImageListViewItem(destName, Path.GetFileName(destName)));
            }
        }

        /// <summary>
        /// Moves the file on disk, then updates the list and any open viewers, for a rename chosen
        /// from the menu.
        /// </summary>
        private void renameDocument(ImageListViewItem item, string newFilename)
        {
            if (item == null || string.IsNullOrEmpty(newFilename))
                return;
            
            string oldFilename = item.FileName;

            // Names that differ only in letter case count as the same file, so nothing is done.
            if (string.Equals(oldFilename, newFilename, StringComparison.OrdinalIgnoreCase))
                return;

            //Remove old file
            if (File.Exists(oldFilename))
            {
                // If the old file is already gone, the move is skipped and only the list and
                // viewers are renamed.
                try
                {
                    // An existing file at the new name is deleted first, because File.Move throws
                    // when the destination exists.
                    if (File.Exists(newFilename))
                        File.Delete(newFilename);

                    File.Move(oldFilename, newFilename);
                }
                catch (Exception ex)
                {
                    // On a failed delete or move, the list and the viewers are left as they were.
                    MessageBox.Show(ex.Message, RENAME_TITLE, MessageBoxButtons.OK);
                    return;
                }
            }

            //Update Thumbnail
            try
            {
                // Removing the item and reinserting it at the saved index keeps its place in the
                // list.
                int index = item.Index;
                ilvThumbnails.Items.Remove(item);
                ilvThumbnails.Items.Insert(index, new ImageListViewItem(newFilename, Path.GetFileName(newFilename)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, RENAME_TITLE, MessageBoxButtons.OK);
                return;
            }

            //Update opened image view
            foreach (Form f in Program.AppMain.MdiChildren)
            {
                if (f is frmImageViewer)
                {
                    frmImageViewer dv = (frmImageViewer)f;
                    // Viewers are matched by exact, case-sensitive path.
                    if (dv.Filename == oldFilename)
                    {
                        dv.RenameDocument(newFilename);
                    }
                }
            }
            Program.AppMain.DisplayStatusbar(string.Format("Document Renamed. {0} -> {1}", oldFilename, newFilename));
        }

        private void ilvThumbnails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only right clicks open the context menu, at the cursor position.
            if (e.Buttons == MouseButtons.Right)
                cxtMenu.Show(System.Windows.Forms.Cursor.Position);
        }

        private void ilvThumbnails_ItemDoubleClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Missing files are ignored, and any exception from opening is shown in the status
                // bar.
                if (!string.IsNullOrEmpty(e.Item.FileName) && File.Exists(e.Item.FileName))
                {
                    Program.AppMain.OpenDocument(e.Item.FileName);
                }
            }
            catch (Exception ex)
            {
                Program.AppMain.DisplayStatusbar(ex.Message);
            }
        }

        private void tsOpen_Click(object sender, EventArgs e)
        {
            // Each selected item whose file exists is opened in turn.
            foreach (ImageListViewItem item in ilvThumbnails.SelectedItems)
            {
                if (!string.IsNullOrEmpty(item.FileName) && File.Exists(item.FileName))
                {
                    Program.AppMain.OpenDocument(item.FileName);
                }
            }
        }

        private void tsRemove_Click(object sender, EventArgs e)
        {
            // Walks from the last selected item down, so removing an item does not shift the
            // selected items still to be visited.
            for (int i = ilvThumbnails.SelectedItems.Count - 1; i >= 0; i--)
            {
                ilvThumbnails.Items.Remove(ilvThumbnails.SelectedItems[i]);
            }
         }

        private void tsDelete_Click(object sender, EventArgs e)
        {
            // Same backward walk. The file is deleted from disk when it exists, and the item is
            // removed from the list either way.
            for (int i = ilvThumbnails.SelectedItems.Count -1 ; i >= 0; i--)
            {
                ImageListViewItem item = ilvThumbnails.SelectedItems[i];
                if (!string.IsNullOrEmpty(item.FileName) && File.Exists(item.FileName))
                {
                    File.Delete(item.FileName);
                }
                ilvThumbnails.Items.Remove(item);
            }
        }

        private void tsRename_Click(object sender, EventArgs e)
        {
            // Uses the first selected item; cxtMenu_Opening enables this entry only when exactly
            // one item is selected.
            string srcName = ilvThumbnails.SelectedItems[0].FileName;
            if (DialogResult.Yes == MessageBox.Show(string.Format(RENAME_MSG, Path.GetFileName(srcName)), RENAME_TITLE, MessageBoxButtons.YesNo))
            {
                sfd.Title = RENAME_TITLE;
                // The dialog opens in the source folder, with the base name prefilled below.
                sfd.InitialDirectory = Path.GetDirectoryName(srcName);
                
                // The comparison is case-insensitive. For other files the filter comes from the
                // extension without its dot; for example, "a.png" gives "PNG Images|*.png". A name
                // without one gets all files, so none is added.
                if (Path.GetExtension(srcName).ToUpper() == ".ARM")
                    sfd.Filter = "NORRORIX-ARM Documents|*.arm";
                else if (!Path.HasExtension(srcName))
                    sfd.Filter = "All Files|*.*";
                else
                {
                    string ext = Path.GetExtension(srcName).Substring(1);
                    sfd.Filter = ext.ToUpper() + " Images|*." + ext;
                }
                sfd.FilterIndex = 1;
                sfd.FileName = Path.GetFileNameWithoutExtension(srcName);
                
                // After OK, sfd.FileName holds the full chosen path, which renameDocument uses as
                // the new file name.
                if (DialogResult.OK == sfd.ShowDialog())
                {
                    renameDocument(ilvThumbnails.SelectedItems[0], sfd.FileName);
                }
            }
        }

        private void cxtMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Open, remove and delete need at least one selected item; rename needs exactly one.
            if (ilvThumbnails.SelectedItems.Count == 0)
            {
                tsOpen.Enabled = false;
                tsRemove.Enabled = false;
                tsDelete.Enabled = false;
            }
            else
            {
                tsOpen.Enabled = true;
                tsRemove.Enabled = true;
                tsDelete.Enabled = true;
            }

            if (ilvThumbnails.SelectedItems.Count == 1)
                tsRename.Enabled = true;
            else
                tsRename.Enabled = false;
        }

        private void ilvThumbnails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                // Ctrl+A selects every item.
                if (e.KeyCode.Equals(Keys.A))
                {
                    selectAllItems();
                }
            }
        }

        private void selectAllItems()
        {
            foreach (ImageListViewItem it in ilvThumbnails.Items)
                it.Selected = true;
        }

        private void ilvThumbnails_ItemHover(object sender, ItemHoverEventArgs e)
        {
            // Hovering shows the item's full path in the main window's status bar.
            if (e != null && e.Item != null)
                Program.AppMain.DisplayStatusbar("Thumbnail - " + e.Item.FileName);
        }
    }
}
