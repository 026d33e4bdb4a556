/*
 * Handles the commands of the main MDI form. Toolbar and status-bar toggles keep a menu check
 * mark, the control's visibility and a config flag in step. Document commands are forwarded to the
 * active docked document, cast to model.IDocument or to frmImageViewer. Monitoring, capture and
 * camera setup go through liveView and its CameraController, and external tools are launched as
 * processes. Most handlers first check ActiveDocument or ActiveDocumentMode and do nothing when it
 * does not apply. The public Display, Update and Set methods at the end marshal themselves onto
 * the UI thread, so callers on other threads can use them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.controller;

namespace com.calnodex.AdvRtMonitor.views
{
    public partial class mdiMain : Form
    {
        #region Manage Toolbars

        /// <summary>
        /// Sets the menu check, the toolbar's Visible flag and config.ShowToolbar3 from the same
        /// value, so the choice is written back to config along with the UI.
        /// </summary>
        private void setToolbarDevice(bool show)
        {
            this.miToolbarDevice.Checked = show;
            this.tsDevices.Visible = show;
            config.ShowToolbar3 = show;
        }

        /// <summary>
        /// Only the menu check and config.ShowToolbar4 change here; no toolbar's Visible property
        /// is set.
        /// </summary>
        private void setToolbarExternal(bool show)
        {
            this.miToolbarExternal.Checked = show;
            config.ShowToolbar4 = show;
        }

        private void setToolbarLocation(bool show)
        {
            this.miToolbarLocation.Checked = show;
            this.tsLocation.Visible = show;
            config.ShowToolbar5 = show;
        }

        #endregion

        #region Status Bar

        /// <summary>
        /// The status strip's current Visible state decides the direction of the toggle; config is
        /// not read.
        /// </summary>
        private void toggleStatusbar()
        {
            if (statusStrip1.Visible)
            {
                setStatusbar(false);
            }
            else
            {
                setStatusbar(true);
            }
        }

        /// <summary>
        /// The strip, its config flag and the menu check are set together, so toggling from the
        /// menu or from code leaves all three consistent.
        /// </summary>
        private void setStatusbar(bool show)
        {
            this.statusStrip1.Visible = show;
            config.ShowStartusbar = show;
            this.miViewStatusbar.Checked = show;
        }

        #endregion

        #region Start/Pause/Stop Live Monitoring

        private void autoWhiteBalance()
        {
            // This only has an effect when config.useTIS is set. It creates a new
            // ICImagingControl, binds it to the first listed device, and fires a single one-push
            // white balance if that device offers the property, then releases the control.
            // Devices[0] assumes at least one device is present.
            if (config.useTIS)
            {
                TIS.Imaging.ICImagingControl capture = new TIS.Imaging.ICImagingControl();
                capture.Device = ((string)capture.Devices[0]);
                TIS.Imaging.VCDHelpers.VCDSimpleProperty vcdProperty = new TIS.Imaging.VCDHelpers.VCDSimpleProperty(capture.VCDPropertyItems);
                if (vcdProperty.Available(TIS.Imaging.VCDIDs.VCDID_WhiteBalance))
                    vcdProperty.OnePush(TIS.Imaging.VCDIDs.VCDID_WhiteBalance);
                capture.Dispose();
            }
        }

        /// <summary>
        /// Toggles only when an active document exists and the mode is the camera view; otherwise
        /// the call does nothing. The direction comes from liveView.isStarted rather than from any
        /// button state.
        /// </summary>
        private void toggleMonitoring()
        {
            if (ActiveDocument != null)
            {
                if (dockPanel.ActiveDocument != null)
                {
                    if (this.ActiveDocumentMode == ViewConstants.CameraView)
                    {
                        if (liveView.isStarted)
                        {
                            liveView.SetMonitoring(false);

                            // Stopping always disables white balance. Starting re-enables it only
                            // under config.useTIS, the same flag autoWhiteBalance needs before it
                            // acts.
                            this.tsWhiteBalance.Enabled = false;
                        }
                        else
                        {
                            // A SelectedIndex of -1 means no item is chosen. An empty camera combo
                            // or an empty resolution combo blocks the start and shows a message
                            // instead.
                            if (this.tsCamera.SelectedIndex == -1 || this.tsResolution.SelectedIndex == -1)
                            {
                                MessageBox.Show("Select Camera and Resolurion to Monitoring.");
                                return;
                            }

                            liveView.SetMonitoring(true);

                            if (config.useTIS)
                            {
                                this.tsWhiteBalance.Enabled = true;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Document

        /// <summary>
        /// With Multiselect on, each chosen file gets its own frmImageViewer. A file that fails
        /// validation only posts a status message and the loop goes on, so one bad file does not
        /// stop the others.
        /// </summary>
        private void openDocument()
        {
            this.ofd.Title = "Open Document...";
            this.ofd.FileName = "";
            this.ofd.FilterIndex = Configurations.GetImageFormatIndex("all");
            this.ofd.Multiselect = true;
            // The dialog opens in config.CaptureTargetFolder, the same folder that
            // changeCaptureOptions shows as the image path.
            this.ofd.InitialDirectory = config.CaptureTargetFolder;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;

                // Each file overwrites tsMessage, so only the last result stays visible. For
                // example, if three files are chosen and the third fails, the bar reads "Open
                // image was failed" even though two images opened.
                foreach (string file in ofd.FileNames)
                {
                    frmImageViewer frmImageViewer = new frmImageViewer(file);

                    if (frmImageViewer.isValid)
                    {
                        frmImageViewer.Show(this.dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
                        this.DisplayStatusbar("Image opened");
                    }
                    else
                    {
                        this.DisplayStatusbar("Open image was failed");
                    }
                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saving goes through model.IDocument, so it works for any document type. Save As, close,
        /// page setup and print below act only in image view, where the document is cast to
        /// frmImageViewer.
        /// </summary>
        private void saveDocument()
        {
            if (this.ActiveDocument != null)
            {
                ((model.IDocument)this.dockPanel.ActiveDocument).SaveDocument();
            }
        }

        private void saveDocumentAs()
        {
            if (this.ActiveDocumentMode == ViewConstants.ImageView)
            {
                ((frmImageViewer)this.dockPanel.ActiveDocument).SaveDocumentAs();
            }
        }

        private void closeDocument()
        {
            if (this.ActiveDocumentMode == ViewConstants.ImageView)
            {
                ((frmImageViewer)this.dockPanel.ActiveDocument).CloseDocument();
            }
        }

        /// <summary>
        /// The properties dialog is modal and its result is not examined here.
        /// </summary>
        private void showProperties()
        {
            options.frmProperties frmProperties = new options.frmProperties();
            frmProperties.ShowDialog();
        }

        /// <summary>
        /// includeData is passed through unchanged; what it adds to the export is decided by the
        /// document.
        /// </summary>
        private void exportImage(bool includeData)
        {
            if (this.ActiveDocument != null)
            {
                ((model.IDocument)this.dockPanel.ActiveDocument).ExportImage(includeData);
            }
        }

        private void exportExcel()
        {
            if (this.ActiveDocument != null)
            {
                ((model.IDocument)this.dockPanel.ActiveDocument).ExportExcel();
            }
        }

        private void setPageSetting()
        {
            if (this.ActiveDocumentMode == ViewConstants.ImageView)
            {
                ((frmImageViewer)this.dockPanel.ActiveDocument).PageSetting();
            }
        }

        private void printDocument()
        {
            if (this.ActiveDocumentMode == ViewConstants.ImageView)
            {
                ((frmImageViewer)this.dockPanel.ActiveDocument).Print();
            }
        }

        #endregion

        #region Toolbar 1
        
        /// <summary>
        /// The ruler and guide-line handlers all forward to the active document through
        /// model.IDocument and do nothing when no document is active.
        /// </summary>
        private void changeRulerType(RulerConstants type)
        {
            if (this.ActiveDocument != null)
            {
                ((model.IDocument)this.dockPanel.ActiveDocument).SetRulerType(type);
            }
        }

        private void changeRulerSettings()
        {
            if (this.ActiveDocument != null)
            {
                ((model.IDocument)this.dockPanel.ActiveDocument).SetRulerSettings();
            }
        }

        private void changeGuideLineType(GuideLineConstants type)
        {
            if (this.ActiveDocument != null)
            {
                ((model.IDocument)this.dockPanel.ActiveDocument).SetGuideType(type);
            }
        }

        private void changeGuideLineSettings()
        {
            if (this.ActiveDocument != null)
            {
                ((model.IDocument)this.dockPanel.ActiveDocument).SetGuideSettings();
            }
        }

        #endregion

        #region Toolbar 2

        /// <summary>
        /// Rebuilds the unit-set combo from scratch. In image view, a document that carries its own
        /// Preset gets "[Document Preset]" at index 0, which shifts each config preset down one
        /// slot. For example, config presets A and B plus a document preset give [Document Preset],
        /// A, B, where index 1 selects A.
        /// </summary>
        private void initPreset()
        {
            if (ActiveDocument != null)
            {
                tsUnitset.Items.Clear();

                model.IDocument document = ActiveDocument;

                if (ActiveDocumentMode == ViewConstants.ImageView)
                {
                    if (document.Preset != null)
                    {
                        tsUnitset.Items.Add("[Document Preset]");
                    }
                }

                foreach (model.Preset p in config.Presets)
                {
                    tsUnitset.Items.Add(p.Name);
                }

                try
                {
                    // Image view restores the document's own preset index; every other mode uses
                    // the shared config.CurrentPresetIndex.
                    if (ActiveDocumentMode == ViewConstants.ImageView)
                    {
                        tsUnitset.SelectedIndex = document.CurrentPresetIndex;
                    }
                    else
                    {
                        tsUnitset.SelectedIndex = config.CurrentPresetIndex;
                    }
                }
                catch (Exception)
                {
                    // An index outside the item range throws when assigned, and this falls back to
                    // the first item and writes 0 back. For example, config.CurrentPresetIndex 5
                    // with three items ends as 0 in both the combo and config. An index of -1 is
                    // accepted without throwing and leaves nothing selected. With no items,
                    // nothing is selected and the stored index is left alone.
                    if (tsUnitset.Items.Count > 0)
                    {
                        tsUnitset.SelectedIndex = 0;

                        if (ActiveDocumentMode == ViewConstants.ImageView)
                        {
                            document.CurrentPresetIndex = tsUnitset.SelectedIndex;
                        }
                        else
                        {
                            config.CurrentPresetIndex = tsUnitset.SelectedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The index is written only when it differs, so reselecting the current entry does not
        /// reach the document's setter.
        /// </summary>
        private void changePreset(int index)
        {
            if (ActiveDocument != null)
            {
                if (((model.IDocument)dockPanel.ActiveDocument).CurrentPresetIndex != index)
                {
                    ((model.IDocument)dockPanel.ActiveDocument).CurrentPresetIndex = index;
                }
            }
        }

        #endregion

        #region Markings Color & Font
        
        /// <summary>
        /// The colour dialog is seeded with the stored colour, and config changes only on OK. The
        /// status message is posted whether or not the dialog was accepted.
        /// </summary>
        private void changeObjectLineColor()
        {
            this.cdlg.Color = config.MObjectLineColor.GetColor();
            if (DialogResult.OK == this.cdlg.ShowDialog())
            {
                config.MObjectLineColor = new model.AColor(this.cdlg.Color);
            }

            this.DisplayStatusbar("Changed Object Line Color");
        }

        /// <summary>
        /// Only the text colour is seeded; the dialog's font starts from whatever it last held. The
        /// size is cast to int, so a 10.5 pt choice is stored as 10.
        /// </summary>
        private void changeObjectFont()
        {
            this.fntdlg.Color = config.MObjectTextColor.GetColor();
            if (DialogResult.OK == this.fntdlg.ShowDialog())
            {
                config.MObjectTextColor = new model.AColor(this.fntdlg.Color);
                config.MObjectTextFont = this.fntdlg.Font.FontFamily.Name;
                config.MObjectTextSize = (int)this.fntdlg.Font.Size;
            }

            this.DisplayStatusbar("Changed Object Label Font");
        }

        #endregion

        #region Toolbar 3

        /// <summary>
        /// Forwards to the active document and does nothing when none is active.
        /// </summary>
        private void changeMeasuringObjectType(MeasuringObjectTypes type)
        {
            if (this.ActiveDocument != null)
            {
                ((model.IDocument)this.dockPanel.ActiveDocument).SetMeasuringObjectType(type);
            }
        }

        /// <summary>
        /// An empty or null format list leaves the combo cleared and disabled. Like the TV mode
        /// combo below, it is enabled again when formats are found.
        /// </summary>
        private void refreshCameraResolution(string name)
        {
            // The combo holds CameraFormat objects, not strings, so it shows each item's
            // ToString() and SelectedItem returns the format object itself.
            System.Collections.Generic.List<CameraController.CameraFormat> resolutions = CameraController.GetSupportedCameraFormat(name);

            this.tsResolution.Items.Clear();

            if (resolutions == null || resolutions.Count == 0)
            {
                this.tsResolution.Enabled = false;
                return;
            }
            this.tsResolution.Enabled = true;

            foreach (CameraController.CameraFormat item in resolutions)
            {
                this.tsResolution.Items.Add(item);
            }

            // The first format becomes the default selection after every refresh, so any earlier
            // choice is not kept.
            if (this.tsResolution.Items.Count > 0)
            {
                this.tsResolution.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Mirrors refreshCameraResolution, but also enables or disables the label next to the
        /// combo. The items are AnalogVideoStandard enum values, which the combo shows by their
        /// names.
        /// </summary>
        private void refreshCameraTvMode(string name)
        {
            System.Collections.Generic.List<DirectShowLib.AnalogVideoStandard> tvModes = CameraController.GetSupportedTvFormat(name);

            this.tsTvMode.Items.Clear();

            if (tvModes == null || tvModes.Count == 0)
            {
                this.tsTvModeLabel.Enabled = false;
                this.tsTvMode.Enabled = false;
                return;
            }
            else
            {
                this.tsTvModeLabel.Enabled = true;
                this.tsTvMode.Enabled = true;
            }

            foreach (DirectShowLib.AnalogVideoStandard item in tvModes)
            {
                this.tsTvMode.Items.Add(item);
            }

            if (this.tsTvMode.Items.Count > 0)
            {
                this.tsTvMode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// After the scale changes, the tsMeasureNone_Click handler is run directly with null
        /// sender and args, so that handler must not depend on either.
        /// </summary>
        private void changeCameraScale(int index)
        {
            if (ActiveDocument != null)
            {
                ((model.IDocument)dockPanel.ActiveDocument).SetScale(index);
                this.tsMeasureNone_Click(null, null);
            }
        }

        #endregion

        #region Tools

        private void showGeneralOptions()
        {
            frmGeneralOptions options = new frmGeneralOptions();
            options.ShowDialog();
        }

        /// <summary>
        /// When another view is active, liveView is focused before the options dialog opens.
        /// </summary>
        private void changeCaptureOptions()
        {
            if (this.ActiveDocumentMode != ViewConstants.CameraView)
            {
                this.liveView.Focus();
            }

            frmCaptureOption options = new frmCaptureOption();
            if (options.ShowDialog() == DialogResult.OK)
            {
                tsFilename.Text = tsFilename.ToolTipText = config.CaptureFileName;
                // The label shows only the last path segment, with the full path in the tooltip.
                // For example, C:\Captures\Run1 shows "Run1". A path ending in a separator shows
                // an empty label.
                tsImagePath.Text = System.IO.Path.GetFileName(config.CaptureTargetFolder);
                tsImagePath.ToolTipText = config.CaptureTargetFolder;
            }
        }

        /// <summary>
        /// The device name and size are captured before the dialog so they can be compared
        /// afterwards. Size uses Equals because ASize is an object, not a primitive.
        /// </summary>
        private void changeCameraDevice()
        {
            string current_device_name = config.CaptureDeviceName;
            model.ASize current_device_size = config.CaptureScreenSize;

            if (this.ActiveDocumentMode != ViewConstants.CameraView)
            {
                this.liveView.Focus();
            }

            bool isMonitoring = liveView.isStarted;

            frmDevices frmDevices = new frmDevices();
            frmDevices.ShowDialog();

            if (liveView.CameraController != null)
            {
                // The camera is restarted only when monitoring was running before the dialog and
                // either the device name or the capture size changed. Closing the dialog without
                // changes leaves the camera alone.
                if ((current_device_name != config.CaptureDeviceName) || (!current_device_size.Equals(config.CaptureScreenSize)))
                {
                    if (isMonitoring)
                    {
                        liveView.CameraController.StartCamera();
                    }
                }
            }

            if (liveView.CameraController != null)
            {
                isMonitoring = liveView.CameraController.isStarted;
            }
        }

        private void setCameraProperty()
        {
            if (this.ActiveDocumentMode != ViewConstants.CameraView)
            {
                this.liveView.Focus();
            }

            if (liveView.CameraController != null)
            {
                liveView.CameraController.SetCameraProperty();
            }
        }

        /// <summary>
        /// In camera view, calibration goes to liveView. In any other mode the active document is
        /// cast to frmImageViewer, so an image viewer is expected to be active.
        /// </summary>
        private void showCalibration()
        {
            if (this.ActiveDocumentMode == ViewConstants.CameraView)
            {
                this.liveView.SetCalibration();
            }
            else
            {
                ((frmImageViewer)this.dockPanel.ActiveDocument).SetCalibration();
            }
        }

        private void showDepthMonitorDialog()
        {
            options.frmModbusOption options = new com.calnodex.AdvRtMonitor.views.options.frmModbusOption();
            // After OK, the depth monitor is stopped and then started again. On cancel, or when
            // liveView is null, it is left as it was.
            if (options.ShowDialog() == DialogResult.OK && liveView != null)
            {
                liveView.StopDepthMonitor();
                liveView.StartDepthMonitor();
            }
        }

        /// <summary>
        /// Still capture works only in camera view; other modes get a status message instead.
        /// </summary>
        private void captureStillImage()
        {
            if (this.ActiveDocumentMode == ViewConstants.CameraView)
            {
                liveView.CaptureImage();
            }
            else
            {
                this.DisplayStatusbar("It's possible only on the Monitoring.");
            }
        }

        private void captureStillImageEx()
        {
            if (this.ActiveDocumentMode == ViewConstants.CameraView)
            {
                liveView.CaptureImageEx();
            }
            else
            {
                this.DisplayStatusbar("It's possible only on the Monitoring.");
            }
        }

        private void executeExternalTool(ToolStripItem item)
        {
            try
            {
                // The menu item's Tag holds an index into config.ExternalTools, so item i must
                // correspond to tool i.
                int index = (int)item.Tag;
                model.ExternalTool tool = config.ExternalTools[index];

                if (tool.StopMonitoring)
                {
                    // Monitoring is stopped before launch only when the tool asks for it and a
                    // camera is online.
                    if (OnlineCamera)
                    {
                        liveView.SetMonitoring(false);
                    }
                }

                Process process = new Process();
                process.StartInfo.WorkingDirectory = tool.StartUpDirectory;
                process.StartInfo.Arguments = tool.Arguments;
                process.StartInfo.FileName = tool.Command;
                // Disposing the Process object right after Start releases the handle only; the
                // launched program keeps running. A Win32Exception here usually means the command
                // could not be found or run.
                process.Start();
                process.Dispose();
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is InvalidOperationException || ex is Win32Exception)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// After the dialog, all ten menu slots are hidden, then slot i is shown and titled from
        /// ExternalTools[i] for each configured tool. Removed tools disappear this way, and slot
        /// positions stay aligned with list indices. A null tool list leaves the menu unchanged.
        /// </summary>
        private void showExternalTools()
        {
            frmExtTools options = new frmExtTools();
            options.ShowDialog();

            if (config.ExternalTools != null)
            {
                for (int i = 0; i < 10; i++)
                {
                    this.miExtTools[i].Enabled = false;
                    this.miExtTools[i].Visible = false;
                }

                for (int i = 0; i < config.ExternalTools.Count; i++)
                {
                    this.miExtTools[i].Text = config.ExternalTools[i].Title;
                    this.miExtTools[i].Enabled = true;
                    this.miExtTools[i].Visible = true;
                }
            }
        }

        /// <summary>
        /// The merge dialog is modal and its result is not used here.
        /// </summary>
        private void mergeImages()
        {
            dialogs.frmImageMergeDialog dialog = new dialogs.frmImageMergeDialog();
            dialog.ShowDialog();
        }

        #endregion
        
        #region Display Functions

        public delegate void DisplayStatusbarDelegate(string msg);
        /// <summary>
        /// Each public display method follows the same pattern. Off the UI thread, it re-invokes
        /// itself through a matching delegate and returns, and the update runs on the second,
        /// UI-thread pass. Invoke is synchronous, so the calling thread waits until the UI thread
        /// has applied the change.
        /// </summary>
        public void DisplayStatusbar(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DisplayStatusbarDelegate(DisplayStatusbar), new object[] { msg });
                return;
            }

            this.tsMessage.Text = msg;
        }

        public delegate void UpdateDepthDelegate(string msg);
        /// <summary>
        /// Writes the text to the tsDepth label, using the same UI-thread marshalling as
        /// DisplayStatusbar.
        /// </summary>
        public void UpdateDepth(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateDepthDelegate(UpdateDepth), new object[] { msg });
                return;
            }

            this.tsDepth.Text = msg;
        }

        public delegate void UpdateFPSHandler(double fps);
        public void UpdateFPS(double fps)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateFPSHandler(UpdateFPS), new object[] { fps });
                return;
            }

            // "0.##" keeps at most two decimals and drops trailing zeros, so 29.97 gives "29.97
            // fps", 30 gives "30 fps" and 12.345 gives "12.35 fps". The decimal separator follows
            // the current culture.
            this.tsFPS.Text = fps.ToString("0.## fps");
        }

        public delegate void UpdatePixelInfoHandler(Color color);
        public void UpdatePixelInfo(System.Drawing.Color color)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdatePixelInfoHandler(UpdatePixelInfo), new object[] { color });
                return;
            }

            this.tsPixelColor.BackColor = color;
            // The pixel is shown as comma-separated channel values, so orange (255,128,0) reads
            // "255,128,0".
            this.tsPixelInfo.Text = string.Format("{0},{1},{2}", color.R, color.G, color.B);
        }

        public delegate void ResetPixelInfoHandler();
        public void ResetPixelInfo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ResetPixelInfoHandler(ResetPixelInfo));
                return;
            }

            // The swatch takes the strip's own background colour, so it blends in when no pixel is
            // reported.
            this.tsPixelColor.BackColor = this.statusStrip1.BackColor;
            this.tsPixelInfo.Text = "";
        }

        #endregion

        #region Public Methods

        public delegate void SetMonitoringDelegate(bool start);
        /// <summary>
        /// Only the button and menu image and text change here; the camera is neither started nor
        /// stopped. The &amp; in the menu text marks S as the mnemonic key.
        /// </summary>
        internal void SetMonitoring(bool start)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetMonitoringDelegate(SetMonitoring), new object[]{start});
                return;
            }

            if (start)
            {
                this.tsCameraPreview.Image = Properties.Resources.stop;
                this.tsCameraPreview.Text = "Stop Monitor";
                this.miFileMonitor.Image = Properties.Resources.stop;
                this.miFileMonitor.Text = "&Stop Monitor";
            }
            else
            {
                this.tsCameraPreview.Image = Properties.Resources.start;
                this.tsCameraPreview.Text = "Start Monitor";
                this.miFileMonitor.Image = Properties.Resources.start;
                this.miFileMonitor.Text = "&Start Monitor";
            }
        }

        public delegate void SetLiveFreezingDelegate(bool freezing);
        /// <summary>
        /// The toolbar check and the menu check are set from the same value, so they cannot
        /// disagree.
        /// </summary>
        internal void SetLiveFreezing(bool freezing)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetLiveFreezingDelegate(SetLiveFreezing), new object[]{freezing});
                return;
            }

            this.tsFreezing.Checked = freezing;
            this.miViewLiveFreezing.Checked = freezing;
        }

        public delegate void OpenDocumentDelegate(string filename);
        /// <summary>
        /// Opens a single file the same way as one pass of the openDocument loop. It is marshalled
        /// so other threads can hand over a filename.
        /// </summary>
        internal void OpenDocument(string filename)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OpenDocumentDelegate(OpenDocument), new object[] { filename });
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            frmImageViewer frmImageViewer = new frmImageViewer(filename);

            if (frmImageViewer.isValid)
            {
                frmImageViewer.Show(this.dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
                this.DisplayStatusbar("Image opened");
            }
            else
            {
                this.DisplayStatusbar("Open image was failed");
            }

            this.Cursor = Cursors.Default;
        }
        #endregion
    }
}
