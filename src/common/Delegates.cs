/*
 * Callback signatures for dock state changes, active document switches and finished pixel picks.
 */
using WeifenLuo.WinFormsUI.Docking;
using com.calnodex.AdvRtMonitor.model;

namespace com.calnodex.AdvRtMonitor.common {
    public delegate void viewStateChanged(DockState state);
    public delegate void activeDocumentChanged(DockContent doc);
    /// <summary>
    /// Type of IDocument's GetPixelCompleted event.
    /// </summary>
    public delegate void getPixelEventHandler(GetPixelEventArgs e);
}
