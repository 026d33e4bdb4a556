/*
 * Mirrors a document's state into the main window's menu items, tool buttons and status items, and
 * offers a helper that switches a form to full screen and back. Documents and tool windows call
 * these public setters, and most of the setters only set Checked, Text or Image values. SetZoom
 * and SetAdvancedCapture hand themselves to the UI thread through Invoke when called from another
 * thread. The other setters have no such check, so they must run on the UI thread. SetZoom and
 * SetRuler detach the combo's SelectedIndexChanged handler while they set the index, so showing a
 * value does not send it back as a new choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.Properties;
using com.calnodex.AdvRtMonitor.views.toolbars;

namespace com.calnodex.AdvRtMonitor.views
{
    public partial class mdiMain : Form
    {
        #region Document Callbacks

        public delegate void SetFullScreenDelegate(bool full);

        /// <summary>
        /// Places a dialog at a screen point, moved back inside the screen that holds the point.
        /// </summary>
        public void SetDialogPosition(Point pt, Form dialog)
        {
            // WorkingArea leaves out the taskbar. Example: a 1920x1040 area, a dialog 400 wide and
            // pt.X = 1700 give Min(1700, 1520) = 1520, so the right edge stays on screen. Max is
            // applied last, so a dialog wider than the area keeps its left edge visible.
            Rectangle area = Screen.FromPoint(pt).WorkingArea;
            // Without Manual, the form would apply its own start position when shown and the
            // Location set below would not hold.
            dialog.StartPosition = FormStartPosition.Manual;
            dialog.Location = new Point(
                Math.Max(area.Left, Math.Min(pt.X, area.Right - dialog.Width)),
                Math.Max(area.Top, Math.Min(pt.Y, area.Bottom - dialog.Height)));
        }

        public delegate void SetZoomDelegate(int index);
        /// <summary>
        /// Shows the document's zoom in the zoom list without sending it back to the document.
        /// </summary>
        public void SetZoom(int index)
        {
            // Invoke is synchronous, so the calling thread waits until the UI thread has run
            // SetZoom. The return keeps the body from also running on the calling thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new SetZoomDelegate(SetZoom), new object[] { index });
                return;
            }

            // The handler must be removed before the assignment and added back after it. If it
            // were left attached, the new index would fire tsZoom_SelectedIndexChanged. The index
            // must be -1 (no selection) or a valid item index.
            tsZoom.SelectedIndexChanged -= tsZoom_SelectedIndexChanged;
            tsZoom.SelectedIndex = index;
            tsZoom.SelectedIndexChanged += tsZoom_SelectedIndexChanged;
        }

        public void SetGuide(GuideLineConstants type)
        {
            // Each menu item and its tool button share one Checked value. A known type checks
            // exactly one pair, and any other value unchecks all four pairs.
            tsGuideLineNone.Checked = miGuideLineNone.Checked = (type == GuideLineConstants.None);
            tsGuideLineCross.Checked = miGuideLineCross.Checked = (type == GuideLineConstants.CrossLine);
            tsGuideLineGrid.Checked = miGuideLineGrid.Checked = (type == GuideLineConstants.GridLine);
            tsGuideLineCircluar.Checked = miGuideLineCircular.Checked = (type == GuideLineConstants.CircularLine);
        }

        public void SetRuler(RulerConstants type)
        {
            // Rulers have only menu items. The tool-strip side is the tsRulerType combo set below.
            miRulerPositionNone.Checked = (type == RulerConstants.None);
            miRulerPositionLeftTop.Checked = (type == RulerConstants.LeftTop);
            miRulerPositionLeftBottom.Checked = (type == RulerConstants.LeftBottom);
            miRulerPositionRightTop.Checked = (type == RulerConstants.RightTop);
            miRulerPositionRightBottom.Checked = (type == RulerConstants.RightBottom);

            // The combo lists the ruler types in their enum order (see tsRulerType_SelectedIndexChanged).
            tsRulerType.SelectedIndexChanged -= tsRulerType_SelectedIndexChanged;
            tsRulerType.SelectedIndex = (int)type;
            tsRulerType.SelectedIndexChanged += tsRulerType_SelectedIndexChanged;
        }

        public void SetMeasuringType(MeasuringObjectTypes type)
        {
            // tsMeasureNone has no menu item, and Calibration is shown only on
            // tsOptionCalibration. So picking Calibration unchecks every measuring button and menu
            // item.
            tsMeasureNone.Checked = (type == MeasuringObjectTypes.None);
            tsMeasurePoint.Checked = miMeasurePoint.Checked = (type == MeasuringObjectTypes.Point);
            tsMeasureDistance.Checked = miMeasureDistance.Checked = (type == MeasuringObjectTypes.Distance);
            tsMeasureDistanceH.Checked = miMeasureDistanceH.Checked = (type == MeasuringObjectTypes.DistanceHorizontal);
            tsMeasureDistanceV.Checked = miMeasureDistanceV.Checked = (type == MeasuringObjectTypes.DistanceVertical);
            tsMeasureAngle.Checked = miMeasureAngle.Checked = (type == MeasuringObjectTypes.Angle);
            tsMeasureTriangle.Checked = miMeasureTriangle.Checked = (type == MeasuringObjectTypes.Triangle);
            tsMeasureRectangle.Checked = miMeasureRectangle.Checked = (type == MeasuringObjectTypes.Rectangle);
            tsMeasureCircle.Checked = miMeasureCircle.Checked = (type == MeasuringObjectTypes.Circle);
            tsMeasureCircle3P.Checked = miMeasureCircle3P.Checked = (type == MeasuringObjectTypes.Circle3P);
            tsMeasurePolygon.Checked = miMeasurePolygon.Checked = (type == MeasuringObjectTypes.Polygon);
            tsOptionCalibration.Checked = (type == MeasuringObjectTypes.Calibration);
        }

        public void SetViewMode(Image icon)
        {
            // The icon shown on tsMeasureType is whatever image the caller passes. Null clears it.
            tsMeasureType.Image = icon;
        }

        public void SetMousePosition(int x, int y)
        {
            // Example: x = 120, y = 45 shows "120, 45".
            tsMousePosition.Text = string.Format("{0}, {1}", x, y);
        }

        public delegate void SetAdvancedCaptureDelegate(bool started);
        public void SetAdvancedCapture(bool started)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetAdvancedCaptureDelegate(SetAdvancedCapture), new object[] { started });
                return;
            }

            // When capture stops, the image is removed and the tooltip emptied, so the status item
            // shows nothing. The tool button and the menu item follow the same flag.
            tsAdvCapture.Image = started ? Resources.adcapture : null;
            tsAdvCapture.ToolTipText = started ? "Advanced Capture" : "";
            tsCaptureImageEx.Checked = miToolsCaptureImageEx.Checked = started;
        }

        public void RefreshPreset()
        {
            initPreset();
        }

        public frmInformations GetChartPanel()
        {
            return viewInformation;
        }

        private void miLargeToolstrip_Click(object sender, EventArgs e)
        {
            // The check is toggled first, and the size is then read from the new state. Checked
            // gives 32x32 icons, unchecked gives 16x16, on each of the four tool strips.
            miLargeToolstrip.Checked = !miLargeToolstrip.Checked;
            Size size = miLargeToolstrip.Checked ? new Size(32, 32) : new Size(16, 16);
            foreach (ToolStrip ts in new ToolStrip[] { tsStandard, tsDevices, tsLocation, tsMeasure })
            {
                ts.ImageScalingSize = size;
                // Mono's ImageScalingSize only stores the size: setting AutoSize again makes each item measure itself anew.
                foreach (ToolStripItem item in ts.Items) item.AutoSize = item.AutoSize;
            }
        }

        #endregion

        /// <summary>
        /// Full screen helper: fills the screen without border and brings the previous state back.
        /// </summary>
        public class FormState
        {
            /// <summary>
            /// These three fields are the form's state from just before Maximize. They are
            /// meaningful only while IsMaximized is true.
            /// </summary>
            private FormWindowState windowState;
            private FormBorderStyle borderStyle;
            private Rectangle bounds;

            public bool IsMaximized { get; private set; }

            public void Maximize(Form targetForm)
            {
                // A second Maximize returns here, so the saved state is not overwritten with the
                // full-screen state.
                if (IsMaximized)
                    return;

                // The state is saved before anything is changed, so Restore gets back the window
                // as the user had it.
                windowState = targetForm.WindowState;
                borderStyle = targetForm.FormBorderStyle;
                bounds = targetForm.Bounds;

                // The window state is set to Normal before Bounds. On a maximized form, new bounds
                // would not take the whole screen as intended. The form fills the full Bounds of
                // the screen that holds most of it, not the WorkingArea, so it covers the
                // taskbar's area too.
                targetForm.WindowState = FormWindowState.Normal;
                targetForm.FormBorderStyle = FormBorderStyle.None;
                targetForm.Bounds = Screen.FromControl(targetForm).Bounds;
                IsMaximized = true;
            }

            public void Restore(Form targetForm)
            {
                if (!IsMaximized)
                    return;

                // The saved bounds are set while the form is Normal, and the window state is
                // restored last. A form that was maximized becomes maximized again, with its saved
                // bounds kept for a later restore.
                targetForm.FormBorderStyle = borderStyle;
                targetForm.Bounds = bounds;
                targetForm.WindowState = windowState;
                IsMaximized = false;
            }
        }
    }
}
