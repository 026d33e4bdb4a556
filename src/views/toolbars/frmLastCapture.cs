/*
 * Shows the most recent captured image in a dockable tool window, scaled with Zoom so it fits
 * whole, with its file name underneath. A change of dock state is passed on through
 * ViewStateChanged. Closing the window only hides it, so the same instance and image come back
 * when it is shown again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.common;

namespace com.calnodex.AdvRtMonitor.views.toolbars
{
    /// <summary>
    /// Last Capture tool window: the last captured image, fitted to the window, with its file name.
    /// </summary>
    public class frmLastCapture : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public event viewStateChanged ViewStateChanged;

        private PictureBox pbImage;
        private Label lblFilename;

        public frmLastCapture()
        {
            pbImage = new PictureBox();
            pbImage.Dock = DockStyle.Fill;
            pbImage.SizeMode = PictureBoxSizeMode.Zoom;
            lblFilename = new Label();
            lblFilename.Dock = DockStyle.Bottom;
            lblFilename.AutoEllipsis = true;

            this.Controls.Add(pbImage);
            this.Controls.Add(lblFilename);
            this.Text = "Last Capture";
            this.HideOnClose = true;
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop
                | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
            this.DockStateChanged += new EventHandler(frmLastCapture_DockStateChanged);
        }

        private void frmLastCapture_DockStateChanged(object sender, EventArgs e)
        {
            if (ViewStateChanged != null)
                ViewStateChanged(DockState);
        }

        public void AppMain_ActiveDocumentChanged(WeifenLuo.WinFormsUI.Docking.DockContent doc)
        {
        }

        public void updateImage(string filename, Bitmap image)
        {
            // The new image is shown before the old one is disposed, so the box never paints a
            // disposed bitmap. The window then owns the bitmap it is given, and that bitmap is
            // disposed at the next call.
            Image old = pbImage.Image;
            pbImage.Image = image;
            if (old != null)
                old.Dispose();
            // Only the file name is shown, without its folder. A long name is cut with an
            // ellipsis.
            lblFilename.Text = Path.GetFileName(filename);
        }
    }
}
