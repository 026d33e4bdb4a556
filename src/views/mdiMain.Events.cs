/*
 * Event handlers for the main MDI window that route menu items, tool strip buttons and combo boxes
 * to shared actions such as opening and saving documents, live monitoring, measuring tools,
 * guidelines, rulers and camera settings. A menu item and its toolbar twin call the same private
 * method, so the two paths cannot drift apart. Dock panes report their DockState back through the
 * ViewStateChanged handlers, which set the checkmarks on both the menu item and the button; the
 * toggle and set methods only show or hide the panes. The device combo boxes write the chosen
 * camera, format or TV standard into the shared config object and then restart live monitoring if
 * it was running. Toolbar setters keep three things aligned: the menu checkmark, the strip's
 * visibility and the persisted config flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using com.calnodex.AdvRtMonitor.controller;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.model;
using com.calnodex.AdvRtMonitor.views.dialogs;
using System.IO;
using DirectShowLib;
using com.calnodex.AdvRtMonitor.Properties;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;


namespace com.calnodex.AdvRtMonitor.views
{
    public partial class mdiMain : Form
    {
        #region Events

        /// <summary>
        /// Progress Image enhancement effect toggle.
        /// </summary>
        /// <param name="state"></param>
        private void ViewImageEffect_ViewStateChanged(DockState state)
        {
            // Any state other than Hidden (docked, floating or auto-hidden) counts as shown, so
            // both the menu item and the toolbar button get checked. Only Hidden clears them.
            // Either control, or the pane's own close button, can change the view, and this keeps
            // both checkmarks matching it.
            if (state != DockState.Hidden)
            {
                miViewImageEffect.Checked = true;
                tsViewImageEffect.Checked = true;
            }
            else
            {
                miViewImageEffect.Checked = false;
                tsViewImageEffect.Checked = false;
            }
        }

        /// <summary>
        /// Progress last capture image preview toggle.
        /// </summary>
        /// <param name="state"></param>
        private void ViewLastCapture_ViewStateChanged(DockState state)
        {
            // Same rule as the image-effect pane: every non-Hidden DockState checks both controls,
            // and Hidden unchecks both.
            if (state != DockState.Hidden)
            {
                miViewLastCapture.Checked = true;
                tsViewLastCapture.Checked = true;
            }
            else
            {
                miViewLastCapture.Checked = false;
                tsViewLastCapture.Checked = false;
            }
        }

        /// <summary>
        /// Progress thumbnail view state.
        /// </summary>
        /// <param name="state"></param>
        private void ViewThumbnail_ViewStateChanged(DockState state)
        {
            // The thumbnail menu item and button mirror the pane's DockState, so closing the pane
            // from its own caption also clears them.
            if (state != DockState.Hidden)
            {
                miViewThumbnail.Checked = true;
                tsViewThumbnail.Checked = true;
            }
            else
            {
                miViewThumbnail.Checked = false;
                tsViewThumbnail.Checked = false;
            }
        }

        /// <summary>
        /// Progress Toggle Menu setting for MeasureSheet view
        /// </summary>
        /// <param name="state"></param>
        private void ViewMeasureSheet_ViewStateChanged(DockState state)
        {
            // The measure sheet uses the same visible/hidden mapping. The pane's state, not the
            // control that was clicked, decides the checkmarks.
            if (state != DockState.Hidden)
            {
                miViewMeasureSheet.Checked = true;
                tsViewMeasureSheet.Checked = true;
            }
            else
            {
                miViewMeasureSheet.Checked = false;
                tsViewMeasureSheet.Checked = false;
            }
        }

        /// <summary>
        /// Progress Toggle Menu setting for Live Info Panel
        /// </summary>
        /// <param name="state"></param>
        private void ViewInformation_ViewStateChanged(DockState state)
        {
            // The information pane's menu item and button are set together from the reported
            // state. The field names use the plural "Informations".
            if (state != DockState.Hidden)
            {
                miViewInformations.Checked = true;
                tsViewInformations.Checked = true;
            }
            else
            {
                miViewInformations.Checked = false;
                tsViewInformations.Checked = false;
            }
        }

        /// <summary>
        /// Progress Toggle Menu setting for workspace view
        /// </summary>
        /// <param name="state"></param>
        private void ViewWorkspace_ViewStateChanged(DockState state)
        {
            // The workspace pane follows the same rule. No handler in this file sets these
            // checkmarks anywhere else.
            if (state != DockState.Hidden)
            {
                miViewWorkspace.Checked = true;
                tsViewWorkspace.Checked = true;
            }
            else
            {
                miViewWorkspace.Checked = false;
                tsViewWorkspace.Checked = false;
            }
        }

        #endregion Events

        #region Menu Events

        #region File Events

        /// <summary>
        /// From here on, most menu handlers just forward to a shared action, and the matching
        /// toolbar handlers further down call the same methods. A behaviour change belongs in the
        /// shared method, not in each handler.
        /// </summary>
        private void miFileMonitor_Click(object sender, EventArgs e)
        {
            toggleMonitoring();
        }

        private void miFileOpenImage_Click(object sender, EventArgs e)
        {
            openDocument();
        }

        private void miFileSaveDocument_Click(object sender, EventArgs e)
        {
            saveDocument();
        }

        private void miFileExit_Click(object sender, EventArgs e)
        {
            // Mono's Application.Exit closes and disposes the forms in the order they were made, the tool windows
            // (made with this form's fields) first, so they left the dock panel before mdiMain_FormClosing saved the
            // layout: there closing this form ends the program.
            if (Type.GetType("Mono.Runtime") != null) Close(); else
            Application.Exit();
        }

        private void miFileTwainSource_Click(object sender, EventArgs e)
        {
        }

        private void miFileTwainAcquire_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The two save-image items differ only in the flag passed to exportImage: false here, true
        /// for the "with data" item below.
        /// </summary>
        private void miFileSaveImage_Click(object sender, EventArgs e)
        {
            exportImage(false);
        }

        private void miFileSaveImageWithData_Click(object sender, EventArgs e)
        {
            exportImage(true);
        }

        private void miFileSendToExcel_Click(object sender, EventArgs e)
        {
            exportExcel();
        }

        private void miFileSaveDocumentAs_Click(object sender, EventArgs e)
        {
            saveDocumentAs();
        }

        private void miFileCloseDocument_Click(object sender, EventArgs e)
        {
            closeDocument();
        }

        private void miFileProperties_Click(object sender, EventArgs e)
        {
            showProperties();
        }

        private void miFilePrint_Click(object sender, EventArgs e)
        {
            printDocument();
        }

        private void miFilePageSetting_Click(object sender, EventArgs e)
        {
            setPageSetting();
        }

        #endregion File Events

        #region Options Events

        /// <summary>
        /// The option handlers open their dialogs through shared methods. Calibration is also
        /// reachable from the measure toolbar via tsOptionCalibration_Click.
        /// </summary>
        private void miGeneralOptions_Click(object sender, EventArgs e)
        {
            showGeneralOptions();
        }

        private void miOptionCaptureEx_Click(object sender, EventArgs e)
        {
            changeCaptureOptions();
        }

        private void miOptionDevice_Click(object sender, EventArgs e)
        {
            changeCameraDevice();
        }

        private void miOptionCamera_Click(object sender, EventArgs e)
        {
            setCameraProperty();
        }

        private void miOptionCalibration_Click(object sender, EventArgs e)
        {
            showCalibration();
        }

        #endregion Options Events

        #region NORRORIX-MHU Events

        private void miDepthMonitor_Click(object sender, EventArgs e)
        {
            showDepthMonitorDialog();
        }

        #endregion NORRORIX-MHU Events

        #region Ruler Events

        /// <summary>
        /// Each ruler position item passes a fixed RulerConstants value. The ruler combo box in the
        /// toolbar reaches the same changeRulerType through an index mapping.
        /// </summary>
        private void miRulerPositionNone_Click(object sender, EventArgs e)
        {
            changeRulerType(RulerConstants.None);
        }

        private void miRulerPositionLeftTop_Click(object sender, EventArgs e)
        {
            changeRulerType(RulerConstants.LeftTop);
        }

        private void miRulerPositionLeftBottom_Click(object sender, EventArgs e)
        {
            changeRulerType(RulerConstants.LeftBottom);
        }

        private void miRulerPositionRightTop_Click(object sender, EventArgs e)
        {
            changeRulerType(RulerConstants.RightTop);
        }

        private void miRulerPositionRightBottom_Click(object sender, EventArgs e)
        {
            changeRulerType(RulerConstants.RightBottom);
        }

        private void miViewRulerSettings_Click(object sender, EventArgs e)
        {
            changeRulerSettings();
        }

        #endregion Ruler Events

        #region Guideline Events

        /// <summary>
        /// Guideline items and the guideline toolbar buttons pass the same GuideLineConstants
        /// values to changeGuideLineType.
        /// </summary>
        private void miGuideLineNone_Click(object sender, EventArgs e)
        {
            changeGuideLineType(GuideLineConstants.None);
        }

        private void miGuideLineCross_Click(object sender, EventArgs e)
        {
            changeGuideLineType(GuideLineConstants.CrossLine);
        }

        private void miGuideLineGrid_Click(object sender, EventArgs e)
        {
            changeGuideLineType(GuideLineConstants.GridLine);
        }

        private void miGuideLineCircular_Click(object sender, EventArgs e)
        {
            changeGuideLineType(GuideLineConstants.CircularLine);
        }

        private void miViewGuideLineColor_Click(object sender, EventArgs e)
        {
            changeGuideLineSettings();
        }

        #endregion Guideline Events

        #region View Menu Events

        private void miViewMeasureSheet_Click(object sender, EventArgs e)
        {
            toggleMeasureSheetView();
        }

        private void miViewThumbnail_Click(object sender, EventArgs e)
        {
            toggleThumbnailView();
        }

        private void miViewLastCapture_Click(object sender, EventArgs e)
        {
            toggleLastCaptureView();
        }

        private void miViewImageEffect_Click(object sender, EventArgs e)
        {
            toggleImageEffectView();
        }

        private void miViewInformations_Click(object sender, EventArgs e)
        {
            toggleInformationView();
        }

        private void miViewWorkspace_Click(object sender, EventArgs e)
        {
            toggleWorkspaceView();
        }

        /// <summary>
        /// Only MDI children that are image viewers or the live camera are rescaled; any other
        /// child form is skipped. The cast to IDocument relies on both of those types implementing
        /// it. ZOOM_FIX_WIDTH is passed as the scale value rather than a numeric zoom.
        /// </summary>
        private void miViewZoomHorizontal_Click(object sender, EventArgs e)
        {
            foreach (Form child in this.MdiChildren)
            {
                if (child is frmImageViewer || child is frmLiveCamera)
                {
                    ((IDocument)child).SetScale(Configurations.ZOOM_FIX_WIDTH);
                }
            }
        }

        /// <summary>
        /// Same loop as the horizontal fit, but with ZOOM_FIX_HEIGHT, so every open viewer and the
        /// live view fit their height.
        /// </summary>
        private void miViewZoomVertical_Click(object sender, EventArgs e)
        {
            foreach (Form child in this.MdiChildren)
            {
                if (child is frmImageViewer || child is frmLiveCamera)
                {
                    ((IDocument)child).SetScale(Configurations.ZOOM_FIX_HEIGHT);
                }
            }
        }

        /// <summary>
        /// The toolbar toggles decide from the strip's current Visible value and then call the
        /// matching setter, which also records the choice in config.
        /// </summary>
        private void miToolbarStandard_Click(object sender, EventArgs e)
        {
            toggleToolbarStandard();
        }

        private void miToolbarMeasure_Click(object sender, EventArgs e)
        {
            toggleToolbarMeasure();
        }

        private void miToolbarDevice_Click(object sender, EventArgs e)
        {
            toggleToolbarDevice();
        }

        private void miToolbarExternal_Click(object sender, EventArgs e)
        {
            toggleToolbarExternal();
        }

        private void miToolbarLocation_Click(object sender, EventArgs e)
        {
            toggleToolbarLocation();
        }

        private void miViewStatusbar_Click(object sender, EventArgs e)
        {
            toggleStatusbar();
        }

        /// <summary>
        /// Freezing is shared with tsFreezing_Click. toggleFreezing does nothing unless the active
        /// document is the camera view.
        /// </summary>
        private void miViewLiveFreezing_Click(object sender, EventArgs e)
        {
            toggleFreezing();
        }

        private void miViewFullScreen_Click(object sender, EventArgs e)
        {
            toggleFullScreen();
        }

        #endregion View Menu Events

        #region Measure Menu
        /// <summary>
        /// Set to Measuring mode to Point
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miMeasurePoint_Click(object sender, EventArgs e)
        {
            // The measure menu items choose the object type for new measurements. The toolbar adds
            // a None entry, which has no menu equivalent here.
            changeMeasuringObjectType(MeasuringObjectTypes.Point);
        }
        /// <summary>
        /// Set to Measuring mode to Distance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miMeasureDistance_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Distance);
        }
        /// <summary>
        /// Set to Measuring mode to Horizontal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miMeasureDistanceH_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.DistanceHorizontal);
        }
        /// <summary>
        /// Set to Measuring mode to Vertical
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miMeasureDistanceV_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.DistanceVertical);
        }
        /// <summary>
        /// Set to Measuring mode to Angle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miMeasureAngle_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Angle);
        }
        /// <summary>
        /// Set to Measuring mode to Triangle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miMeasureTriangle_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Triangle);
        }
        /// <summary>
        /// Set to Measuring mode to Rectangle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miMeasureRectangle_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Rectangle);
        }
        /// <summary>
        /// Set to Measuring mode to Circle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miMeasureCircle_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Circle);
        }
        /// <summary>
        /// Set to Measuring mode to 3P
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miMeasureCircle3P_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Circle3P);
        }
        /// <summary>
        /// Set to Measuring mode to Polygon mode.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miMeasurePolygon_Click(object sender, EventArgs e)
        {
            // Polygon is the last type offered in the menu. The toolbar exposes the same set plus
            // None.
            changeMeasuringObjectType(MeasuringObjectTypes.Polygon);
        }
        /// <summary>
        /// Line color of measuring line
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miMeasureObjectColor_Click(object sender, EventArgs e)
        {
            changeObjectLineColor();
        }

        private void miMeasureObjectFont_Click(object sender, EventArgs e)
        {
            changeObjectFont();
        }

        #endregion Measure Menu

        #region Tools Menu

        private void miToolsCaptureImage_Click(object sender, EventArgs e)
        {
            // Both capture commands are shared with the device toolbar buttons tsCaptureImage and
            // tsCaptureImageEx.
            captureStillImage();
        }

        private void miToolsCaptureImageEx_Click(object sender, EventArgs e)
        {
            captureStillImageEx();
        }

        private void miToolsResetJNOMHU_Click(object sender, EventArgs e)
        {
            // A missing depth monitor and one that has not started are treated the same way: the
            // user gets a status bar message and nothing is reset.
            if (liveView.DepthMonitor == null || !liveView.DepthMonitor.isStarted)
            {
                DisplayStatusbar("You do not have NORRORIX-MHU installed. To use this function, please install NORRORIX-MHU.");
                return;
            }

            // A reset also needs the live view to be running. With the monitor started but the
            // live view stopped, the click is silently ignored.
            if (liveView.isStarted && liveView.DepthMonitor.isStarted)
            {
                liveView.DepthMonitor.ResetDepth();
            }
        }

        private void miToolsMergeImages_Click(object sender, EventArgs e)
        {
            mergeImages();
        }

        private void miToolsExternal_Click(object sender, EventArgs e)
        {
            showExternalTools();
        }

        private void miExtTools_Click(object sender, EventArgs e)
        {
            // The clicked item itself is passed on, so one handler serves every external-tool
            // entry and executeExternalTool tells them apart from the item.
            executeExternalTool((ToolStripItem)sender);
        }

        /// <summary>
        /// The layout reset refuses to run while any image viewer is docked. It stops monitoring,
        /// restores the tool strips, reloads the default dock layout if the file exists, sets the
        /// reset flag and then exits.
        /// </summary>
        private void miToolsResetLayout_Click(object sender, EventArgs e)
        {
            int count = 0;
            foreach (IDockContent content in dockPanel.Contents)
            {
                if (content is frmImageViewer) count++;
            }
            // Even a single open image viewer blocks the reset. The user must close it first, and
            // nothing else has changed at this point.
            if (count > 0)
            {
                MessageBox.Show("Close all Documents to reset layout.");
                return;
            }

            // Monitoring is stopped before the layout is torn down; toggleMonitoring switches it
            // off because isStarted was true.
            if (liveView.isStarted) toggleMonitoring();
            // ToolStripManager.LoadSettings restores the positions and visibility of this form's
            // tool strips that were saved under the settings key "reset".
            ToolStripManager.LoadSettings(this, "reset");

            string reset_layout_file = Path.Combine(Program.AppPath, "arm_default.xml");
            if (File.Exists(reset_layout_file))
            {
                // The contents are copied into a new list first, because detaching a pane from the
                // dock panel removes it from dockPanel.Contents, and changing that collection
                // while enumerating it directly would fail.
                foreach (IDockContent content in new List<IDockContent>(dockPanel.Contents))
                {
                    content.DockHandler.IsHidden = true;
                    content.DockHandler.DockPanel = null;
                }
                // The deserializer delegate is created only once and then reused. It maps each
                // persist string in the XML back to a pane through GetContentFromPersistString.
                if (this.m_deserializeDockContent == null)
                    this.m_deserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);
                dockPanel.LoadFromXml(reset_layout_file, this.m_deserializeDockContent);
                // After the layout loads, the live camera view is docked again as a document.
                liveView.Show(this.dockPanel, DockState.Document);
            }

            // The flag is set whether or not the default layout file existed. Without that file,
            // only the tool strips were reset.
            config.ResetLayout = true;
            // Mono: see miFileExit_Click.
            if (Type.GetType("Mono.Runtime") != null) Close(); else
            Application.Exit();
        }

        #endregion Tools Menu

        #region Help Events

        private void miHelpAbout_Click(object sender, EventArgs e)
        {
            // ShowDialog does not dispose the form when it closes, so the About box is disposed
            // explicitly once it returns.
            frmAbout dialog = new frmAbout();
            dialog.ShowDialog();
            dialog.Dispose();
        }

        private void miHelpReport_Click(object sender, EventArgs e)
        {
            // The report image covers the union of all screen bounds, starting from an empty
            // rectangle at the origin. For example, a 1920x1080 primary screen at (0,0) and a
            // 1280x1024 screen at (-1280,0) give bounds (-1280,0) of size 3200x1080.
            Rectangle bounds = new Rectangle();
            foreach (var screen in Screen.AllScreens)
            {
                bounds = Rectangle.Union(bounds, screen.Bounds);
            }
            using (Bitmap bmp = new Bitmap(bounds.Width, bounds.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // The capture copies from the virtual desktop's top-left corner into the
                    // bitmap's origin, so negative screen coordinates land at pixel 0.
                    g.CopyFromScreen(bounds.Location, Point.Empty, bmp.Size);
                }
                // Saved with the captured images, where the location bar points.
                Directory.CreateDirectory(config.CaptureTargetFolder);
                // The file name is fixed, so each report is written to the same report.png in the
                // current capture folder.
                string report = Path.Combine(config.CaptureTargetFolder, "report.png");
                bmp.Save(report, System.Drawing.Imaging.ImageFormat.Png);
                DisplayStatusbar("Report saved. " + report);
            }
        }

        #endregion

        #endregion Menu Events

        #region ActiveX Events

        #region File menu events

        private void miGetDevices_Click(object sender, EventArgs e)
        {
            List<CameraController.CameraDevice> devices = CameraController.GetSupportedCameraDevices();
            // message starts as null; concatenating a string onto null yields that string, so the first
            // device line needs no special case. With no devices, message stays null and the message
            // box is empty.
            string message = null;
            foreach (CameraController.CameraDevice info in devices)
            {
                // Each device adds one line, its ClassId in brackets followed by its name, ending
                // in CR LF.
                message += "[" + info.ClassId + "] " + info.Name + "\r\n";
            }

            MessageBox.Show(message);
        }

        private void miSaveSRF_Click(object sender, EventArgs e)
        {
            // The graph is saved only while the camera controller exists and is started. In every
            // other case the user is asked to start monitoring.
            if (liveView != null && liveView.CameraController != null && liveView.CameraController.isStarted)
            {
                // FilterGraphTools.SaveGraphFile from DirectShowLib writes the running filter
                // graph as test.grf into the capture target folder.
                FilterGraphTools.SaveGraphFile(liveView.CameraController.pGraphBuilder, Path.Combine(config.CaptureTargetFolder, "test.grf"));
            }
            else
            {
                MessageBox.Show("Please, start the camera monitoring.", "Error");
            }
        }
        /// <summary>
        /// All available Live Camera sub type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miCameraDisplay_Click(object sender, EventArgs e)
        {
            // There are three outcomes. With no live view or controller, a "not initialized"
            // message appears. With a null format list, the user is asked to start monitoring.
            // Otherwise each supported format is listed.
            if (liveView != null && liveView.CameraController != null)
            {
                List<CameraController.CameraFormat> deviceFormat = liveView.CameraController.SupportedCameraFormats;
                if (deviceFormat != null)
                {
                    StringBuilder modes = new StringBuilder();
                    foreach (CameraController.CameraFormat info in deviceFormat)
                    {
                        // Each line is the format's source rectangle as Rectangle.ToString prints
                        // it, with X, Y, Width and Height.
                        modes.AppendLine(info.CameraSourceRect.ToString());
                    }
                    MessageBox.Show(modes.ToString(), "Supported Capture Modes");
                }
                else
                {
                    MessageBox.Show("Please, start the camera monitoring.", "Error");
                }
            }
            else
            {
                MessageBox.Show("Live Camera did not initialized.");
            }
        }
        private void miSaveTiff_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saving and loading the configuration go straight to the config object. The UI controls
        /// are not refreshed here after a load.
        /// </summary>
        private void miSaveConfig_Click(object sender, EventArgs e)
        {
            config.SaveConfiguration();
        }

        private void miLoadConfig_Click(object sender, EventArgs e)
        {
            config.LoadConfiguration();
        }

        #endregion File menu events

        #region Options menu events

        private void miCameraProperty_Click(object sender, EventArgs e)
        {
            // Without a live view or controller the click does nothing, and no message is shown.
            if (liveView != null && liveView.CameraController != null)
            {
                liveView.CameraController.InitCameraDisplay();
            }
        }

        #endregion Options menu events

        #region Window menu events

        private void miFullScreen_Click(object sender, EventArgs e)
        {
            toggleFullScreen();
        }

        private void miAddTabs_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the viewer's construction and is reset after both the success
            // and the failure branch.
            this.Cursor = Cursors.WaitCursor;
            // The new viewer opens the pending shellOpen path; isValid tells whether the image
            // could be loaded, and only a valid document is docked.
            frmImageViewer doc = new frmImageViewer(this.shellOpen);

            if (doc.isValid)
            {
                doc.Show(dockPanel, DockState.Document);
                DisplayStatusbar("Image opened");
            }
            else
            {
                DisplayStatusbar("Open image was failed");
            }
            this.Cursor = Cursors.Default;
        }

        #endregion Window menu events

        #region Help menu events

        private void miFoo_Click(object sender, EventArgs e)
        {

        }

        #endregion Help menu events

        #endregion ActiveX Events

        #region ToolStrip Events

        #region Standard Toolstrip

        /// <summary>
        /// The standard toolbar buttons mirror the File and View menu items and call the same
        /// shared methods.
        /// </summary>
        private void tsFileOpenImage_Click(object sender, EventArgs e)
        {
            openDocument();
        }

        private void tsFileSaveDocument_Click(object sender, EventArgs e)
        {
            saveDocument();
        }

        private void tsSaveAs_Click(object sender, EventArgs e)
        {
            saveDocumentAs();
        }

        private void tsPrint_Click(object sender, EventArgs e)
        {
            printDocument();
        }

        private void tsPageSetting_Click(object sender, EventArgs e)
        {
            setPageSetting();
        }

        private void tsMeasureSheet_Click(object sender, EventArgs e)
        {
            toggleMeasureSheetView();
        }

        private void tsThumbnail_Click(object sender, EventArgs e)
        {
            toggleThumbnailView();
        }

        private void tsLastCapture_Click(object sender, EventArgs e)
        {
            toggleLastCaptureView();
        }

        private void tsImageEffect_Click(object sender, EventArgs e)
        {
            toggleImageEffectView();
        }

        private void tsInformations_Click(object sender, EventArgs e)
        {
            toggleInformationView();
        }

        private void tsWorkspace_Click(object sender, EventArgs e)
        {
            toggleWorkspaceView();
        }

        private void tsFullScreen_Click(object sender, EventArgs e)
        {
            toggleFullScreen();
        }

        #endregion Standard Toolstrip

        #region Measure Toolstrip

        private void tsObjectSelect_Click(object sender, EventArgs e)
        {

        }

        private void tsMeasureText_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the toolbar offers None, which clears the measuring object type through the same
        /// changeMeasuringObjectType call.
        /// </summary>
        private void tsMeasureNone_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.None);
        }

        private void tsMeasurePoint_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Point);
        }

        private void tsMeasureDistance_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Distance);
        }

        private void tsMeasureDistanceH_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.DistanceHorizontal);
        }

        private void tsMeasureDistanceV_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.DistanceVertical);
        }

        private void tsMeasureAngle_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Angle);
        }

        private void tsMeasureTriangle_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Triangle);
        }

        private void tsMeasureRectangle_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Rectangle);
        }

        private void tsMeasureCircle_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Circle);
        }

        private void tsMeasureCircle3P_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Circle3P);
        }

        private void tsMeasurePolygon_Click(object sender, EventArgs e)
        {
            changeMeasuringObjectType(MeasuringObjectTypes.Polygon);
        }

        private void tsOptionCalibration_Click(object sender, EventArgs e)
        {
            showCalibration();
        }

        #endregion Measure Toolstrip

        #region Guideline

        private void tsGuideLineNone_Click(object sender, EventArgs e)
        {
            changeGuideLineType(GuideLineConstants.None);
        }

        private void tsGuideLineCross_Click(object sender, EventArgs e)
        {
            changeGuideLineType(GuideLineConstants.CrossLine);
        }

        private void tsGuideLineGrid_Click(object sender, EventArgs e)
        {
            changeGuideLineType(GuideLineConstants.GridLine);
        }

        private void tsGuideLineCircular_Click(object sender, EventArgs e)
        {
            changeGuideLineType(GuideLineConstants.CircularLine);
        }

        private void tsGuideLineColor_Click(object sender, EventArgs e)
        {
            changeGuideLineSettings();
        }

        #endregion Guideline

        #region Ruler

        private void tsRulerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box index maps to ruler positions in list order: for example, index 3
            // selects RightTop. An index of -1, or any index above 4, leaves the default None.
            RulerConstants mode = RulerConstants.None;
            switch (tsRulerType.SelectedIndex)
            {
                case 0: mode = RulerConstants.None;
                    break;
                case 1: mode = RulerConstants.LeftTop;
                    break;
                case 2: mode = RulerConstants.LeftBottom;
                    break;
                case 3: mode = RulerConstants.RightTop;
                    break;
                case 4: mode = RulerConstants.RightBottom;
                    break;
            }
            changeRulerType(mode);
            // Focus moves to the containing tool strip so that it leaves the combo box. The null
            // check covers an item that currently has no parent strip.
            if (tsRulerType.GetCurrentParent() != null)
            {
                tsRulerType.GetCurrentParent().Focus();
            }
        }

        private void tsRulerSize_Click(object sender, EventArgs e)
        {
            changeRulerSettings();
        }

        #endregion Ruler

        #region Unit

        private void tsUnitset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The raw SelectedIndex is passed on unchanged, including -1 when the selection is
            // cleared.
            changePreset(tsUnitset.SelectedIndex);
            if (tsUnitset.GetCurrentParent() != null)
            {
                tsUnitset.GetCurrentParent().Focus();
            }

        }

        #endregion

        #region Device Toolstrip

        private void tsCameraPreview_Click(object sender, EventArgs e)
        {
            toggleMonitoring();
        }

        private void tsFreezing_Click(object sender, EventArgs e)
        {
            toggleFreezing();
        }

        private void tsCaptureImage_Click(object sender, EventArgs e)
        {
            captureStillImage();
        }

        private void tsCaptureImageEx_Click(object sender, EventArgs e)
        {
            captureStillImageEx();
        }

        private void tsOptionCaptureEx_Click(object sender, EventArgs e)
        {
            changeCaptureOptions();
        }

        private void tsCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means no camera is selected; in that case only the focus step below runs.
            if (tsCamera.SelectedIndex != -1) {
                bool isMonitoringBeforeJobs = false;
                // The items are stored as strings, and the device name becomes the configured
                // capture device.
                config.CaptureDeviceName = (string)tsCamera.Items[tsCamera.SelectedIndex];
                // The stored TV mode is reset to the name of AnalogVideoStandard.None, so no
                // standard chosen for the previous device carries over.
                config.CaptureTvMode = AnalogVideoStandard.None.ToString();
                // Monitoring is paused while the TV mode and resolution lists are rebuilt for the
                // new device, and the local flag remembers whether to resume afterwards.
                if (liveView != null && liveView.isStarted)
                {
                    isMonitoringBeforeJobs = true;
                    liveView.SetMonitoring(false);
                }
                refreshCameraTvMode(((ToolStripComboBox)sender).SelectedItem.ToString());
                refreshCameraResolution(((ToolStripComboBox)sender).SelectedItem.ToString());
                // Monitoring restarts only if it was running before the change. A stopped camera
                // stays stopped.
                if (isMonitoringBeforeJobs)
                {
                    liveView.SetMonitoring(true);
                }
            }
            if (tsCamera.GetCurrentParent() != null)
            {
                tsCamera.GetCurrentParent().Focus();
            }
        }

        private void tsResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tsResolution.SelectedIndex != -1) {
                // The resolution items are CameraFormat objects, not strings. The format's media
                // subtype GUID is stored as text, and its source rectangle gives the capture size;
                // for example, a 1280x720 rectangle becomes ASize(1280, 720).
                CameraController.CameraFormat cf = (CameraController.CameraFormat)tsResolution.Items[tsResolution.SelectedIndex];
                config.CaptureDeviceGuid = cf.MediaSubType.ToString();
                config.CaptureScreenSize = new ASize(cf.CameraSourceRect.Width, cf.CameraSourceRect.Height);

                // Two toggles in a row stop and then restart a running camera, so the new format
                // takes effect. A stopped camera is left stopped, and it picks up the new format
                // the next time it starts.
                if (liveView != null && liveView.isStarted)
                {
                    toggleMonitoring();
                    toggleMonitoring();
                }
                this.tsDevices.Focus();
            }
            if (tsResolution.GetCurrentParent() != null)
            {
                tsResolution.GetCurrentParent().Focus();
            }
        }

        private void tsTvMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tsTvMode.SelectedIndex != -1)
            {
                // The items hold AnalogVideoStandard values, and the enum name is what gets
                // stored; for example, AnalogVideoStandard.PAL_B is saved as "PAL_B".
                AnalogVideoStandard av = (AnalogVideoStandard)tsTvMode.Items[tsTvMode.SelectedIndex];
                config.CaptureTvMode = av.ToString();

                // As with the resolution, a running camera is restarted with two toggles so that
                // the new standard is applied.
                if (liveView != null && liveView.isStarted)
                {
                    toggleMonitoring();
                    toggleMonitoring();
                }
                this.tsDevices.Focus();
            }
            if (tsTvMode.GetCurrentParent() != null)
            {
                tsTvMode.GetCurrentParent().Focus();
            }
        }

        private void tsProperties_Click(object sender, EventArgs e)
        {
            setCameraProperty();
        }

        private void tsZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The zoom combo box index is passed straight to changeCameraScale; how an index
            // becomes a scale is decided there.
            changeCameraScale(tsZoom.SelectedIndex);
            if (tsZoom.GetCurrentParent() != null)
            {
                tsZoom.GetCurrentParent().Focus();
            }
        }

        private void tsWhiteBalance_Click(object sender, EventArgs e)
        {
            autoWhiteBalance();
        }

        #endregion Device Toolstrip

        #region Location ToolStrip

        private void tsFilename_Click(object sender, EventArgs e)
        {
            var dialog = new frmFilenameDialog();
            // The dialog opens at the mouse pointer, which is near the clicked toolbar item.
            SetDialogPosition(Control.MousePosition, dialog);
            if (DialogResult.OK == dialog.ShowDialog())
            {
                // On OK, the label and its tooltip both show config.CaptureFileName as it stands
                // after the dialog. On Cancel, they keep their old text.
                tsFilename.Text = tsFilename.ToolTipText = config.CaptureFileName;
            }
            dialog.Dispose();
        }

        private void tsImagePath_Click(object sender, EventArgs e)
        {
            var dialog = new frmLocationDialog();
            SetDialogPosition(Control.MousePosition, dialog);
            if (DialogResult.OK == dialog.ShowDialog())
            {
                // The label shows only the last path segment, while the tooltip carries the full
                // folder; for example, C:\Images\Run1 shows as Run1.
                tsImagePath.Text = Path.GetFileName(config.CaptureTargetFolder);
                tsImagePath.ToolTipText = config.CaptureTargetFolder;
            }
            dialog.Dispose();
        }

        #endregion

        #region External
        private void tsToolsExternal_Click(object sender, EventArgs e)
        {
            showExternalTools();
        }

        /// <summary>
        /// The toolbar's external-tool entries share executeExternalTool with the menu entries,
        /// which is why the sending item is passed on.
        /// </summary>
        private void tsExtTools_Click(object sender, EventArgs e)
        {
            executeExternalTool((ToolStripItem)sender);
        }

        #endregion External

        #endregion ToolStrip Events

        #region Mouse tracker Event

        /// <summary>
        /// Update cursor position while measuring
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrMouseTracker_Tick(object sender, EventArgs e)
        {
            // Runs on each timer tick. The cursor position in screen coordinates is forwarded only
            // while the active document is measuring. With no active document, nothing happens.
            if (ActiveDocument != null && ActiveDocument.onMeasuring)
            {
                ActiveDocument.UpdateMousePosition(Cursor.Position);
            }
        }

        #endregion

        #region Toggle View

        /// <summary>
        /// Invert the show & hide state of measuring sheet
        /// </summary>
        private void toggleMeasureSheetView()
        {
            // IsHidden is the pane's current dock state. This method does not touch any
            // checkmarks; those are set only in the ViewStateChanged handlers above.
            if (viewMeasureSheet.IsHidden)
            {
                setMeasureSheetView(true);
            }
            else
            {
                setMeasureSheetView(false);
            }
        }

        /// <summary>
        /// Invert the show & hide state of last capture
        /// </summary>
        private void toggleLastCaptureView()
        {
            // The last-capture toggle reads the pane's current hidden state and asks for the
            // opposite.
            if (this.viewLastCapture.IsHidden)
            {
                setLastCaptureView(true);
            }
            else
            {
                setLastCaptureView(false);
            }
        }
        /// <summary>
        /// Invert the view state of thumbnails
        /// </summary>
        private void toggleThumbnailView()
        {
            // The thumbnail pane uses the same inversion of its hidden state.
            if (this.viewThumbnail.IsHidden)
            {
                setThumbnailView(true);
            }
            else
            {
                setThumbnailView(false);
            }
        }
        /// <summary>
        /// Invert the show & hide state of image enhancement
        /// </summary>
        private void toggleImageEffectView()
        {
            // The image-effect pane uses the same inversion.
            if (this.viewImageEffect.IsHidden)
            {
                setImageEffectView(true);
            }
            else
            {
                setImageEffectView(false);
            }
        }

        /// <summary>
        /// The information and workspace toggles follow the same pattern of inverting IsHidden.
        /// </summary>
        private void toggleInformationView()
        {
            if (viewInformation.IsHidden)
            {
                setInformationView(true);
            }
            else
            {
                setInformationView(false);
            }
        }

        private void toggleWorkspaceView()
        {
            if (viewWorkspace.IsHidden)
            {
                setWorkspaceView(true);
            }
            else
            {
                setWorkspaceView(false);
            }
        }


        /// <summary>
        /// The set methods are the single place where each pane is shown or hidden, and both the
        /// toggles and any direct callers go through them.
        /// </summary>
        private void setMeasureSheetView(bool show)
        {
            if (show)
            {
                viewMeasureSheet.Show();
            }
            else
            {
                viewMeasureSheet.Hide();
            }
        }

        private void setThumbnailView(bool show)
        {
            if (show)
            {
                viewThumbnail.Show();
            }
            else
            {
                viewThumbnail.Hide();
            }
        }

        private void setLastCaptureView(bool show)
        {
            if (show)
            {
                viewLastCapture.Show();
            }
            else
            {
                this.viewLastCapture.Hide();
            }
        }

        private void setImageEffectView(bool show)
        {
            if (show)
            {
                viewImageEffect.Show();
            }
            else
            {
                viewImageEffect.Hide();
            }
        }

        private void setInformationView(bool show)
        {
            if (show)
            {
                viewInformation.Show();
            }
            else
            {
                viewInformation.Hide();
            }
        }

        private void setWorkspaceView(bool show)
        {
            if (show)
            {
                viewWorkspace.Show();
            }
            else
            {
                viewWorkspace.Hide();
            }
        }

        #endregion

        #region Full screen

        private void toggleFullScreen()
        {
            // The decision comes from formState.IsMaximized, not from the fullscreen field that
            // SetFullScreen maintains.
            if (formState.IsMaximized)
            {
                SetFullScreen(false);
            }
            else
            {
                SetFullScreen(true);
            }
        }

        public void SetFullScreen(bool full)
        {
            // SetFullScreen is public and may be called from another thread. In that case the call
            // is marshalled to the UI thread with Invoke, which waits for it to finish, and this
            // call returns without doing anything itself.
            if (this.InvokeRequired)
            {
                this.Invoke(new SetFullScreenDelegate(SetFullScreen), new object[] { full });
                return;
            }

            if (full)
            {
                // The main menu is hidden in full screen only when the configuration says not to
                // show it; otherwise it stays visible.
                if (!config.ShowMainMenu)
                {
                    msMain.Visible = false;
                }
                tsFullScreen.Image = Resources.resize;
                formState.Maximize(this);
                fullscreen = true;
            }
            else
            {
                // Leaving full screen always shows the main menu again, whatever
                // config.ShowMainMenu says, and puts the full-screen icon back on the button.
                tsFullScreen.Image = Resources.fullscreen;
                msMain.Visible = true;
                formState.Restore(this);
                fullscreen = false;
            }
        }

        #endregion full screen

        #region Live Freeze

        private void toggleFreezing()
        {
            // Freezing applies only while the camera view is the active document mode; in any
            // other mode the command does nothing.
            if (ActiveDocumentMode == ViewConstants.CameraView)
            {
                // The frozen state is read from the camera controller, and the opposite state is
                // requested through the live view.
                if (liveView.CameraController.isLiveFrozen)
                {
                    liveView.SetLiveFreezing(false);
                }
                else
                {
                    liveView.SetLiveFreezing(true);
                }
            }
        }

        #endregion Live Freeze

        #region Menu toggle

        private void toggleToolbarStandard()
        {
            if (tsStandard.Visible)
            {
                setToolbarStandard(false);
            }
            else
            {
                setToolbarStandard(true);
            }
        }

        private void toggleToolbarMeasure()
        {
            if (tsMeasure.Visible)
            {
                setToolbarMeasure(false);
            }
            else
            {
                setToolbarMeasure(true);
            }
        }

        private void toggleToolbarDevice()
        {
            if (tsDevices.Visible)
            {
                setToolbarDevice(false);
            }
            else
            {
                setToolbarDevice(true);
            }
        }

        private void toggleToolbarExternal()
        {
            // The external toolbar is judged by its menu checkmark rather than by a strip's
            // Visible property like the others.
            if (miToolbarExternal.Checked)
            {
                setToolbarExternal(false);
            }
            else
            {
                setToolbarExternal(true);
            }
        }

        private void toggleToolbarLocation()
        {
            if (tsLocation.Visible)
            {
                setToolbarLocation(false);
            }
            else
            {
                setToolbarLocation(true);
            }
        }

        /// <summary>
        /// The setter updates the menu checkmark, the strip's visibility and the saved setting
        /// together. The standard toolbar maps to config.ShowToolbar1.
        /// </summary>
        private void setToolbarStandard(bool show)
        {
            miToolbarStandard.Checked = show;
            tsStandard.Visible = show;
            config.ShowToolbar1 = show;
        }

        /// <summary>
        /// The measure toolbar maps to config.ShowToolbar2, with its checkmark and visibility set
        /// the same way.
        /// </summary>
        private void setToolbarMeasure(bool show)
        {
            miToolbarMeasure.Checked = show;
            tsMeasure.Visible = show;
            config.ShowToolbar2 = show;
        }
        #endregion
    }
}
