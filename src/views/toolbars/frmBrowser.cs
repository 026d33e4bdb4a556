using System;
using com.calnodex.AdvRtMonitor.common;

namespace com.calnodex.AdvRtMonitor.views.toolbars
{
    /// <summary>
    /// Workspace tool window. Its menu item and tool button are hidden, and it holds nothing.
    /// </summary>
    public class frmBrowser : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public event viewStateChanged ViewStateChanged;

        public frmBrowser()
        {
            this.Text = "Workspace";
            this.HideOnClose = true;
            this.DockStateChanged += new EventHandler(frmBrowser_DockStateChanged);
        }

        private void frmBrowser_DockStateChanged(object sender, EventArgs e)
        {
            if (ViewStateChanged != null)
                ViewStateChanged(DockState);
        }

        public void AppMain_ActiveDocumentChanged(WeifenLuo.WinFormsUI.Docking.DockContent doc)
        {
        }
    }
}
