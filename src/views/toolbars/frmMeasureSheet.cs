/*
 * Lists the measured objects of the active document in a dockable window, one ListView row per
 * object with its MObject in the row's Tag. Documents fill the list through AddItem and Clear.
 * ReCalculateAllObjects has each MObject refresh its own row with the active document's preset. A
 * row's check box switches its object's visibility and redraws the active document.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.model;
using com.calnodex.AdvRtMonitor.Properties;

namespace com.calnodex.AdvRtMonitor.views.toolbars
{
    /// <summary>
    /// Measure Sheet tool window: one row for each measured object of the active document.
    /// </summary>
    public class frmMeasureSheet : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public event viewStateChanged ViewStateChanged;

        private ListView lvObjects;

        public frmMeasureSheet()
        {
            // The image indexes are the ones the documents give each object type.
            ImageList il = new ImageList();
            // A 32-bit depth keeps the alpha channel of the icons.
            il.ColorDepth = ColorDepth.Depth32Bit;
            il.Images.AddRange(new Image[] { Resources.point, Resources.distance, Resources.angle, Resources.circle,
                Resources.circle3d, Resources.triangle, Resources.rect, Resources.poly });

            lvObjects = new ListView();
            lvObjects.Dock = DockStyle.Fill;
            lvObjects.View = View.Details;
            lvObjects.CheckBoxes = true;
            lvObjects.FullRowSelect = true;
            lvObjects.SmallImageList = il;
            foreach (string column in new string[] { "Label", "Show Item", "Show Label", "Point 1", "Point 2", "Point 3", "Length", "Angle", "Area" })
            {
                // There are nine columns, each 80 pixels wide. Column 1, "Show Item", is the
                // subitem that lvObjects_ItemChecked rewrites.
                lvObjects.Columns.Add(column, 80);
            }
            lvObjects.ItemChecked += new ItemCheckedEventHandler(lvObjects_ItemChecked);

            this.Controls.Add(lvObjects);
            this.Text = "Measure Sheet";
            this.HideOnClose = true;
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
            this.DockStateChanged += new EventHandler(frmMeasureSheet_DockStateChanged);
        }

        private void frmMeasureSheet_DockStateChanged(object sender, EventArgs e)
        {
            if (ViewStateChanged != null)
                ViewStateChanged(DockState);
        }

        public void AppMain_ActiveDocumentChanged(WeifenLuo.WinFormsUI.Docking.DockContent doc)
        {
        }

        public void AddItem(int index, ListViewItem item)
        {
            // The index must be between 0 and the current row count, or Insert throws.
            lvObjects.Items.Insert(index, item);
        }

        public void Clear()
        {
            lvObjects.Items.Clear();
        }

        /// <summary>
        /// Recalculates every row with the active document's preset, after a unit or calibration change.
        /// </summary>
        public void ReCalculateAllObjects()
        {
            // With no active document, there is no preset to use, and the rows keep their values.
            IDocument doc = Program.AppMain.ActiveDocument;
            if (doc == null)
                return;

            // Every row's Tag must be an MObject here, since the direct cast throws on anything
            // else.
            foreach (ListViewItem item in lvObjects.Items)
            {
                ((MObject)item.Tag).Recalculate(item, doc.Preset);
            }
        }

        /// <summary>
        /// The check box shows or hides the object on the document.
        /// </summary>
        private void lvObjects_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Rows without an MObject are ignored. An event whose check already matches Visible
            // changes nothing, so the document is not redrawn for it. A row needs at least two
            // subitems, because subitem 1 is rewritten.
            MObject obj = e.Item.Tag as MObject;
            if (obj == null || obj.Visible == e.Item.Checked || e.Item.SubItems.Count < 2)
                return;

            obj.Visible = e.Item.Checked;
            // Unchecking a row, for example, sets Visible to false and shows "Hide".
            e.Item.SubItems[1].Text = obj.Visible ? "Show" : "Hide";
            if (Program.AppMain.ActiveDocument != null)
                Program.AppMain.ActiveDocument.RefreshView();
        }
    }
}
