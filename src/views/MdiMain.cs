/*
 * Builds and runs the main window of a camera measuring application: a dock panel holds one
 * live-camera document, any number of image-viewer documents and six tool windows, with menus,
 * tool strips and a status bar around it. The constructor builds the external-tool menu, applies
 * toolbar visibility from the configuration and either arms a layout deserializer or lays out and
 * saves a default layout. Load then restores tool-strip and dock layouts, creates the live view
 * and preselects camera, resolution and TV mode. Shown opens a file passed on the command line and
 * may start monitoring. Switching documents toggles which commands are enabled, and closing saves
 * configuration, tool strips and layout.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;


using DirectShowLib;

using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.controller;
using WeifenLuo.WinFormsUI.Docking;
using com.calnodex.AdvRtMonitor.model;
using com.calnodex.AdvRtMonitor.Properties;
using com.calnodex.AdvRtMonitor.views.toolbars;

using TIS.Imaging;

using Font = System.Drawing.Font;

namespace com.calnodex.AdvRtMonitor.views
{
    public partial class mdiMain : System.Windows.Forms.Form
    {
        #region Private Member Variables
        /// <summary>
        /// Set in the constructor only when arm.xml already exists; mdiMain_Load passes it to
        /// LoadFromXml, so a layout file is read only if it was present at construction.
        /// </summary>
        private DeserializeDockContent m_deserializeDockContent;
        /// <summary>
        /// Created in mdiMain_Load, not in the constructor, so it stays null until Load has run;
        /// code reached earlier must allow for that.
        /// </summary>
        internal frmLiveCamera liveView;
        /// <summary>
        /// Holds ten fixed menu items built in the constructor; configured external tools fill them
        /// in order and the rest stay hidden and disabled.
        /// </summary>
        private ToolStripMenuItem[] miExtTools;
        private Configurations config;
        /// <summary>
        /// Path taken from the command line when exactly one argument is given; mdiMain_Shown opens
        /// it and sets it back to null once it has loaded.
        /// </summary>
        private string shellOpen;
        /// <summary>
        /// Becomes true in mdiMain_Load only when the saved camera name and the saved
        /// format-and-size text both match entries in the device bar; Shown needs it before it
        /// starts monitoring on its own.
        /// </summary>
        private bool canAutoStart;
        /// <summary>
        /// Backing value for isFullScreen.
        /// </summary>
        private bool fullscreen;

        private mdiMain.FormState formState = new mdiMain.FormState();
        /// <summary>
        /// These six tool windows exist once per main form. GetContentFromPersistString hands back
        /// these same instances when a saved layout is restored, so they are never recreated.
        /// </summary>
        internal frmInformations viewInformation = new frmInformations();
        internal frmLastCapture viewLastCapture = new frmLastCapture();
        internal frmImageEffect viewImageEffect = new frmImageEffect();
        internal frmMeasureSheet viewMeasureSheet = new frmMeasureSheet();
        internal frmThumbnails viewThumbnail = new frmThumbnails();
        internal frmBrowser viewWorkspace = new frmBrowser();
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private ToolStripPanel tspTop;
        private DockPanel dockPanel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsMessage;
        private ToolStripStatusLabel tsMeasureType;
        private ToolStripStatusLabel tsDepth;
        private ToolStripStatusLabel tsMousePosition;
        private ToolStripStatusLabel tsAdvCapture;
        private ToolStripStatusLabel tsPixelColor;
        private ToolStripStatusLabel tsPixelInfo;
        private ToolStripStatusLabel tsFPS;
        private MenuStrip msMain;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem miFileMonitor;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem miFileOpenImage;
        private ToolStripMenuItem miFileSaveDocument;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem miFileImport;
        private ToolStripMenuItem miFileImportTwain;
        private ToolStripMenuItem miFileTwainSource;
        private ToolStripMenuItem miFileTwainAcquire;
        private ToolStripMenuItem miFileExport;
        private ToolStripMenuItem miFileSaveImage;
        private ToolStripMenuItem miFileSaveImageWithData;
        private ToolStripMenuItem miFileSendToExcel;
        private ToolStripSeparator miFileSep1;
        private ToolStripMenuItem miFileOptions;
        private ToolStripMenuItem miGeneralOptions;
        private ToolStripMenuItem miOptionCaptureEx;
        private ToolStripMenuItem miOptionDevice;
        private ToolStripMenuItem miOptionCamera;
        private ToolStripMenuItem miOptionCalibration;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem miFileExit;
        private ToolStripMenuItem mnuView;
        private ToolStripMenuItem miViewRulerPosition;
        private ToolStripMenuItem miRulerPositionNone;
        private ToolStripMenuItem miRulerPositionLeftTop;
        private ToolStripMenuItem miRulerPositionLeftBottom;
        private ToolStripMenuItem miRulerPositionRightTop;
        private ToolStripMenuItem miRulerPositionRightBottom;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem miViewRulerSettings;
        private ToolStripMenuItem miViewGuideLine;
        private ToolStripMenuItem miGuideLineNone;
        private ToolStripMenuItem miGuideLineCross;
        private ToolStripMenuItem miGuideLineGrid;
        private ToolStripMenuItem miGuideLineCircular;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem miViewGuideLineColor;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem miViewLiveFreezing;
        private ToolStripMenuItem miViewFullScreen;
        private ToolStripSeparator toolStripMenuItem14;
        private ToolStripMenuItem miViewToolbar;
        private ToolStripMenuItem miToolbarStandard;
        private ToolStripMenuItem miToolbarMeasure;
        private ToolStripMenuItem miToolbarDevice;
        private ToolStripMenuItem miToolbarExternal;
        private ToolStripMenuItem miViewStatusbar;
        private ToolStripMenuItem miViewMeasureSheet;
        private ToolStripMenuItem mnuMeasure;
        private ToolStripMenuItem miMeasurePoint;
        private ToolStripMenuItem miMeasureDistance;
        private ToolStripMenuItem miMeasureDistanceH;
        private ToolStripMenuItem miMeasureDistanceV;
        private ToolStripMenuItem miMeasureAngle;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem miMeasureTriangle;
        private ToolStripMenuItem miMeasureRectangle;
        private ToolStripMenuItem miMeasureCircle;
        private ToolStripMenuItem miMeasureCircle3P;
        private ToolStripMenuItem miMeasurePolygon;
        private ToolStripSeparator toolStripMenuItem12;
        private ToolStripMenuItem miMeasureObjectColor;
        private ToolStripMenuItem miMeasureObjectFont;
        private ToolStripMenuItem mnuTools;
        private ToolStripMenuItem miToolsCaptureImage;
        private ToolStripMenuItem miToolsCaptureImageEx;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem miToolsExternal;
        private ToolStripMenuItem mnuHelp;
        private ToolStripMenuItem miHelpAbout;
        private ToolStripMenuItem miTestFunc;
        private ToolStripMenuItem miGetDevices;
        private ToolStripMenuItem miSaveSRF;
        private ToolStripMenuItem miCameraDisplay;
        private ToolStripMenuItem miSaveTiff;
        private ToolStripMenuItem miSaveConfig;
        private ToolStripMenuItem miLoadConfig;
        private ToolStripMenuItem miCameraProperty;
        private ToolStripMenuItem miFullScreen;
        private ToolStripMenuItem miAddTabs;
        private ToolStrip tsStandard;
        private ToolStripButton tsFullScreen;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsFileOpenImage;
        private ToolStripButton tsFileSaveDocument;
        private ToolStripSeparator tssep1;
        private ToolStripButton tsViewMeasureSheet;
        private ToolStripButton tsMeasureNone;
        private ToolStripButton tsMeasurePoint;
        private ToolStripButton tsMeasureDistance;
        private ToolStripButton tsMeasureDistanceH;
        private ToolStripButton tsMeasureDistanceV;
        private ToolStripButton tsMeasureAngle;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton tsMeasureTriangle;
        private ToolStripButton tsMeasureRectangle;
        private ToolStripButton tsMeasureCircle;
        private ToolStripButton tsMeasureCircle3P;
        private ToolStripButton tsMeasurePolygon;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tsOptionCalibration;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsGuideLineNone;
        private ToolStripButton tsGuideLineCross;
        private ToolStripButton tsGuideLineGrid;
        private ToolStripButton tsGuideLineColor;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripLabel toolStripLabel18;
        private ToolStripComboBox tsRulerType;
        private ToolStripButton tsRulerSize;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel toolStripLabel19;
        private ToolStripComboBox tsUnitset;
        private ToolStrip tsDevices;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox tsCamera;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox tsResolution;
        private ToolStripButton tsProperties;
        private ToolStripButton tsCameraPreview;
        private ToolStripButton tsFreezing;
        private ToolStripSeparator toolStripSeparator10;
        public ToolStrip tsLocation;
        private ToolStripLabel tsFilename;
        private ToolStripLabel tsImagePath;
        private ToolStripButton tsSaveAs;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton tsPrint;
        private ToolStripButton tsPageSetting;
        private ToolStripButton tsViewThumbnail;
        private ToolStripButton tsViewLastCapture;
        private ToolStripButton tsViewImageEffect;
        private ToolStripButton tsViewInformations;
        private ToolStripButton tsViewWorkspace;
        private ToolStripButton tsCaptureImage;
        private ToolStripButton tsCaptureImageEx;
        private ToolStripButton tsOptionCaptureEx;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem miViewThumbnail;
        private ToolStripMenuItem miViewLastCapture;
        private ToolStripMenuItem miViewImageEffect;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem miToolbarLocation;
        private ToolStripMenuItem miFileSaveDocumentAs;
        private ToolStripMenuItem miFileCloseDocument;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem miFilePrint;
        private ToolStripMenuItem miFilePageSetting;
        private OpenFileDialog ofd;
        private ContextMenuStrip cmsToolstrip;
        private ToolStripMenuItem miLargeToolstrip;
        private ColorDialog cdlg;
        private FontDialog fntdlg;
        private ToolStripMenuItem miToolsMergeImages;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripLabel toolStripLabel3;
        private ToolStripComboBox tsZoom;
        private ToolStripSeparator toolStripSeparator6;
        public ToolStrip tsMeasure;
        private ToolStripMenuItem miFoo;
        private ToolStripMenuItem miDepthMonitor;
        private ToolStripMenuItem miViewInformations;
        private ToolStripMenuItem miViewWorkspace;
        private ToolStripMenuItem miToolsResetLayout;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripSeparator toolStripMenuItem15;
        private ToolStripMenuItem miFileProperties;
        private Timer tmrMouseTracker;
        private ToolStripMenuItem miToolsResetJNOMHU;
        private ToolStripSeparator toolStripMenuItem16;
        private ToolStripLabel tsTvModeLabel;
        private ToolStripComboBox tsTvMode;
        private ToolStripButton tsWhiteBalance;
        private ToolStripButton tsGuideLineCircluar;
        private ToolStripMenuItem miViewZoomHorizontal;
        private ToolStripMenuItem miViewZoomVertical;
        private ToolStripSeparator toolStripMenuItem17;
        private ToolStripMenuItem miHelpReport;
        private ToolStripButton tsSelectObject;
        private ToolStripButton tsEditObject;
        #endregion

        #region Events
        /// <summary>
        /// mdiMain active document changed
        /// </summary>
        public event activeDocumentChanged ActiveDocumentChanged;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets active document mode
        /// </summary>
        public ViewConstants ActiveDocumentMode
        {
            // Any active document other than an image viewer counts as the camera view, and so
            // does having no active document at all.
            get
            {
                if (dockPanel.ActiveDocument != null)
                {
                    if (dockPanel.ActiveDocument is frmImageViewer)
                        return ViewConstants.ImageView;
                }
                return ViewConstants.CameraView;
            }
        }

        /// <summary>
        /// Gets active document reference
        /// </summary>
        internal IDocument ActiveDocument
        {
            // The cast assumes every document in the panel implements IDocument. With no active
            // document the result is null, because casting null gives null.
            get { return (IDocument)dockPanel.ActiveDocument; }
        }

        /// <summary>
        /// Get dock-in documents.
        /// </summary>
        internal IDockContent[] Documents
        {
            // Returns a fresh array from the dock panel, so callers can close documents while
            // walking it without changing the array itself.
            get { return dockPanel.DocumentsToArray(); }
        }

        /// <summary>
        /// Gets whether the main window is in full screen mode.
        /// </summary>
        public bool isFullScreen
        {
            get { return fullscreen; }
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Gets online camera reference.
        /// </summary>
        private bool OnlineCamera
        {
            get
            {
                // True only when the live view exists, has a controller and that controller
                // reports it has started; any missing link gives false instead of an exception.
                if ((liveView != null) && (liveView.CameraController != null) && liveView.CameraController.isStarted)
                    return true;
                else
                    return false;
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public mdiMain(string[] args)
        {
            // The shared configuration object is fetched before the designer code runs and is read
            // through the rest of the constructor.
            config = Configurations.GetInstance();
            InitializeComponent();

            this.Text = "NORRORIX-ARM";

            // The order of filter entries matters, because FilterIndex is one-based: entry 1 is
            // JPG and entry 6 is All Supported Files, which also includes .arm documents.
            ofd.Filter = "JPG Image File|*.jpg|TIFF Image File|*.tif|BMP Image File|*.bmp|PNG Image File|*.png|" +
                         "NORRORIX-ARM Documents|*.arm|All Supported Files|*.jpg;*.tif;*.bmp;*.png;*.arm";
            ofd.FilterIndex = Configurations.GetImageFormatIndex("all");

            miHelpAbout.Text = "About NORRORIX-ARM...";

            // Docked controls are laid out in reverse z-order. Bringing the fill-docked panel to
            // the front makes it laid out last, so it takes only the space the top tool-strip
            // panel and the status strip leave.
            tspTop.Dock = DockStyle.Top;
            dockPanel.Dock = DockStyle.Fill;
            dockPanel.BringToFront();

            miFileImport.Visible = false;
            miTestFunc.Visible = false;


            tsFPS.Visible = true;

            // external tools initialize
            miExtTools = new ToolStripMenuItem[10];
            // Ten items are always built up front. Configured tools later only rename, enable and
            // show the first ones.
            for (int i = 0; i < 10; i++)
            {
                miExtTools[i] = new ToolStripMenuItem();
                miExtTools[i].Text = "External Tool " + (i + 1).ToString();
                miExtTools[i].Visible = false; // hidden
                miExtTools[i].Enabled = false;
                miExtTools[i].Click += new EventHandler(miExtTools_Click);
                miExtTools[i].Image = Resources.exe;
                miExtTools[i].ImageTransparentColor = Color.Magenta;
                // Keys.F1 plus the index gives F1 through F10. For example, i = 0 gives Ctrl+F1
                // and i = 9 gives Ctrl+F10.
                miExtTools[i].ShortcutKeys = (Keys)((int)Keys.F1 + i + Keys.Control);
                // All ten items share one Click handler, and Tag carries each item's zero-based
                // index.
                miExtTools[i].Tag = i;
            }
            // The items are appended after the Tools menu's existing entries, so they show at the
            // end of that menu.
            mnuTools.DropDownItems.AddRange(miExtTools);

            // load external tools
            if (config.ExternalTools != null)
            {
                // The i-th configured tool fills the i-th pre-built item by position. A list of
                // three tools shows items 0 to 2 with the configured titles.
                for (int i = 0; i < config.ExternalTools.Count; i++)
                {
                    miExtTools[i].Text = config.ExternalTools[i].Title;
                    miExtTools[i].Enabled = true;
                    miExtTools[i].Visible = true; // show
                }
            }

            // Each toolbar and the status bar start visible or hidden according to the saved
            // flags, before any layout is restored.
            setToolbarStandard(config.ShowToolbar1);
            setToolbarMeasure(config.ShowToolbar2);
            setToolbarDevice(config.ShowToolbar3);
            setToolbarExternal(config.ShowToolbar4);
            setToolbarLocation(config.ShowToolbar5);
            setStatusbar(config.ShowStartusbar);

            // Set view state change handler
            viewInformation.ViewStateChanged += new viewStateChanged(ViewInformation_ViewStateChanged);
            // Each tool window reports its own open or closed state back to this form through its
            // handler, so the matching menu and toolbar states can follow the window.
            viewImageEffect.ViewStateChanged += new viewStateChanged(ViewImageEffect_ViewStateChanged);
            viewLastCapture.ViewStateChanged += new viewStateChanged(ViewLastCapture_ViewStateChanged);
            viewThumbnail.ViewStateChanged += new viewStateChanged(ViewThumbnail_ViewStateChanged);
            viewMeasureSheet.ViewStateChanged += new viewStateChanged(ViewMeasureSheet_ViewStateChanged);
            viewWorkspace.ViewStateChanged += new viewStateChanged(ViewWorkspace_ViewStateChanged);

            // Set delegates
            this.ActiveDocumentChanged +=
                new activeDocumentChanged(this.viewInformation.AppMain_ActiveDocumentChanged);
            // Every tool window subscribes to the same event; a multicast delegate calls them in
            // this order whenever the active document changes.
            this.ActiveDocumentChanged +=
                new activeDocumentChanged(this.viewImageEffect.AppMain_ActiveDocumentChanged);
            this.ActiveDocumentChanged +=
                new activeDocumentChanged(this.viewLastCapture.AppMain_ActiveDocumentChanged);
            this.ActiveDocumentChanged +=
                new activeDocumentChanged(this.viewThumbnail.AppMain_ActiveDocumentChanged);
            this.ActiveDocumentChanged +=
                new activeDocumentChanged(this.viewMeasureSheet.AppMain_ActiveDocumentChanged);
            this.ActiveDocumentChanged +=
                new activeDocumentChanged(this.viewWorkspace.AppMain_ActiveDocumentChanged);

            // Library Layout Configure...

            string configPath = Path.Combine(Program.AppPath, "arm.xml");
            // arm.xml is the user's layout, saved on every close. arm_default.xml is the default
            // layout, written only here.
            string defConfigPath = Path.Combine(Program.AppPath, "arm_default.xml");

            // reset default layout.
            if (File.Exists(configPath) && File.Exists(defConfigPath) == false)
            {
                // A user layout without a default layout beside it is discarded. The default
                // layout is then rebuilt below, so both files exist again after the next close.
                File.Delete(configPath);
            }

            // With a user layout present, nothing is shown here: the deserializer is prepared and
            // mdiMain_Load places the tool windows from the file.
            if (File.Exists(configPath))
            {
                m_deserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);
            }
            else
            {
                // set default layout
                viewInformation.Show(dockPanel, DockState.DockRight);
                // Image Effect is first floated and then its float pane is docked into the right
                // dock window. That gives it a pane of its own below Information, not a tab in
                // Information's pane.
                viewImageEffect.Show(dockPanel, DockState.Float);
                viewImageEffect.DockHandler.FloatPane.DockTo(dockPanel.DockWindows[DockState.DockRight]);
                // Last Capture joins Image Effect's pane as a second tab.
                viewLastCapture.Show(viewImageEffect.Pane, viewImageEffect);

                // The bottom area gets one pane with three tabs: Workspace, Thumbnails and Measure
                // Sheet.
                viewWorkspace.Show(dockPanel, DockState.DockBottom);
                viewThumbnail.Show(viewWorkspace.Pane, viewWorkspace);
                viewMeasureSheet.Show(viewThumbnail.Pane, viewThumbnail);

                // hide views
                if (config.ShowImageEffect == false) this.setImageEffectView(false);
                // Windows are hidden only after all of them have been placed, so each keeps its
                // place in the layout when it is shown again later.
                if (config.ShowLastShot == false) this.setLastCaptureView(false);
                if (config.ShowThumbnails == false) this.setThumbnailView(false);
                if (config.ShowMeasureSheet == false) this.setMeasureSheetView(false);
                if (config.ShowInformation == false) this.setInformationView(false);
                if (config.ShowWorkspace == false) this.setWorkspaceView(false);

                // Saved after hiding, so the default layout file keeps the configured visibility
                // as well as the positions.
                dockPanel.SaveAsXml(defConfigPath);
            }

            // Only a single argument is used as a file to open; zero or several arguments are
            // ignored.
            if (args != null)
            {
                if (args.Length == 1)
                {
                    // Not opened here: the dock panel and live view do not exist yet, so opening
                    // waits for mdiMain_Shown.
                    shellOpen = args[0];
                }

            }

            // update status bar
            DisplayStatusbar("Ready");
        }
        #endregion
        #region Methods
        /// <summary>
        /// MdiMain loading event function
        /// This will invoke when App start.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mdiMain_Load(object sender, System.EventArgs e)
        {
            // Any exception in this block is shown in a message box and skips the rest of Load,
            // while the form still opens; the layout load has its own inner catch so a bad file
            // does not stop camera setup.
            try
            {
                // Load toolstrip configuration.
                ToolStripManager.SaveSettings(this, "reset");
                // The reset flag is consumed once. The tool strips then keep the arrangement just
                // stored under "reset" for this run, and the next close saves that arrangement as
                // the user's.
                if (config.ResetLayout)
                {
                    config.ResetLayout = false;
                }
                else
                {
                    // Applies the tool-strip arrangement stored by the last
                    // ToolStripManager.SaveSettings(this) in mdiMain_FormClosing.
                    ToolStripManager.LoadSettings(this);
                }
                
                // Load dockpanel configuration.
                string configPath = Path.Combine(Program.AppPath, "arm.xml");

                // Checked again here; m_deserializeDockContent was only created in the constructor
                // if this same file existed then.
                if (File.Exists(configPath))
                {
                    // Each saved tool window is matched by GetContentFromPersistString. Unknown
                    // entries resolve to null. A damaged file leaves the tool windows hidden and
                    // the start goes on; Tools > Reset Layout brings them back.
                    try
                    {
                        // Tool windows that the file does not place stay hidden until they are
                        // shown from a menu.
                        dockPanel.LoadFromXml(configPath, m_deserializeDockContent);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Layout");
                    }
                }

                // Create camera view
                liveView = new frmLiveCamera();
                // The live view is always added as a document after the layout is restored, so the
                // saved layout never has to hold it.
                liveView.Show(dockPanel, DockState.Document);

                // ready to start camera monitor.
                List<CameraController.CameraDevice> cameras = CameraController.GetSupportedCameraDevices();
                // The camera list is rebuilt on every load; a null result from the device query
                // disables the whole device toolbar, while an empty list leaves it enabled with
                // nothing to choose.
                tsCamera.Items.Clear();
                if (cameras == null)
                {
                    foreach (object obj in tsDevices.Items)
                    {
                        ((ToolStripItem)obj).Enabled = false;
                    }
                }
                else
                {
                    // Camera names are listed in the order the device query returns them; the
                    // saved camera is later found by name, not by position.
                    foreach (CameraController.CameraDevice device in cameras)
                    {
                        tsCamera.Items.Add(device.Name);
                    }

                    // ready to initialize device settings
                    tsZoom.SelectedIndex = Configurations.DEFAULT_ZOOM;
                    // Zoom is set to its default on every start, not taken from the saved
                    // configuration.
                    ASize aSize = config.CaptureScreenSize;
                    string strDeviceGuid = config.CaptureDeviceGuid;
                    string strDeviceName = config.CaptureDeviceName;
                    string strTvMode = config.CaptureTvMode;

                    if (!String.IsNullOrEmpty(strDeviceName))
                    {
                        // IndexOf gives -1 when the saved name is not in the list, and setting
                        // SelectedIndex to -1 leaves no camera selected.
                        tsCamera.SelectedIndex = tsCamera.Items.IndexOf(config.CaptureDeviceName);
                        if (strDeviceGuid != null && aSize != null)
                        {
                            // The resolution text is built as the device's format, a space, then
                            // width x height. If the format were "YUY2" and the size 640 by 480,
                            // the text sought would be "YUY2 640x480".
                            string strResolution = CameraController.GetCameraFormat(strDeviceGuid);
                            strResolution = strResolution + " " + aSize.Width.ToString() + "x" + aSize.Height.ToString();
                            for (int i = 0; i < tsResolution.Items.Count; i++)
                            {

                                // The search reads whatever tsResolution holds after the camera
                                // selection above. Only an exact, case-sensitive match counts.
                                if (tsResolution.Items[i].ToString().Equals(strResolution))
                                {
                                    tsResolution.SelectedIndex = i;
                                    // Auto start is allowed only after an exact resolution match;
                                    // a saved camera with no matching resolution leaves it false.
                                    canAutoStart = true;
                                    break;
                                }
                            }
                        }
                    }

                    // TV mode is tried whether or not a camera was found, but only when a mode
                    // name was saved.
                    if (!String.IsNullOrEmpty(strTvMode))
                    {
                        // A name that is not an AnalogVideoStandard member selects no TV mode.
                        AnalogVideoStandard tvMode;
                        // None is skipped, because selecting it would be the same as selecting no
                        // TV mode.
                        if (Enum.TryParse(strTvMode, out tvMode) && tvMode != AnalogVideoStandard.None)
                        {
                            // setup tvmode
                            foreach (AnalogVideoStandard item in tsTvMode.Items)
                            {
                                // The mode is selected only if the combo box already lists it. A
                                // valid name that the device does not offer changes nothing.
                                if (tvMode == item)
                                {
                                    tsTvMode.SelectedItem = tvMode;
                                    break;
                                }
                            }
                        }
                    }
                }

                // initialize location bar(toolstrip)
                tsFilename.Text = tsFilename.ToolTipText = config.CaptureFileName;
                // The file name is shown in full and also used as its tooltip; for the folder,
                // only its last part is shown and the full path goes in the tooltip. For example,
                // C:\img\shots shows as shots.
                tsImagePath.Text = Path.GetFileName(config.CaptureTargetFolder);
                tsImagePath.ToolTipText = config.CaptureTargetFolder;
                
            }
            catch (Exception ex)
            {
                // Shows the message without a caption; the form still appears, but some camera
                // settings may not have been applied.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// MdiMain shown event function
        /// This will invoke when App complete loading.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mdiMain_Shown(object sender, EventArgs e)
        {
            // Mono lays the tool strips out without moving their windows; moving each once puts them in place.
            foreach (Control strip in tspTop.Controls) { strip.Left++; strip.Left--; }
            // shall we load file as a parameter?
            if (shellOpen != null)
            {
                // The wait cursor covers reading the file; it is put back in both outcomes except
                // when the application exits.
                this.Cursor = Cursors.WaitCursor;

                frmImageViewer f = new frmImageViewer(shellOpen);
                // An image that fails to load ends the application after the message. A
                // command-line open is treated as the whole purpose of this run.
                if (f.isValid == true)
                {
                    f.Show(dockPanel, DockState.Document);
                    DisplayStatusbar("Image opened");
                    // Cleared so a later Shown event does not open the same file again.
                    shellOpen = null; // already loaded
                }
                else
                {
                    MessageBox.Show("Image open error");
                    Application.Exit();
                }
                this.Cursor = Cursors.Default;
            }            
            // Monitoring starts on its own only when Load found an exact device and resolution
            // match and the configuration asks for automatic monitoring; otherwise the user starts
            // it.
            if (canAutoStart && config.AutoMonitoring)
            {
                toggleMonitoring();
            }            
        }

        /// <summary>
        /// When the main form close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mdiMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Closing event called when app going to be close
            if (dockPanel.DocumentStyle != DocumentStyle.DockingMdi)
            {
                // Documents docked in the panel (Mono) are not MDI children, so closing this form
                // gave them no FormClosing (no save prompt; the live view's writer thread kept the process alive):
                // they are closed first here, as MDI did, and this form stays open when one of them refuses.
                IDockContent[] docs = dockPanel.DocumentsToArray();
                // Documents are closed from last to first, and the loop stops at the first one
                // that stays open.
                for (int i = docs.Length - 1; i >= 0 && !e.Cancel; i--)
                {
                    ((Form)docs[i]).Close();
                    e.Cancel = !((Form)docs[i]).IsDisposed;
                }
                if (e.Cancel) return;
            }
            // Nothing below runs when closing was cancelled. The order is configuration, then
            // tool-strip positions, then dock layout.
            config.SaveConfiguration();
            ToolStripManager.SaveSettings(this);

            string xmlPath = Path.Combine(Program.AppPath, "arm.xml");
            // This is the user layout that the constructor and mdiMain_Load look for on the next
            // start.
            dockPanel.SaveAsXml(xmlPath);
        }

        /// <summary>
        /// key down event stop current measure.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mdiMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape stops the current measuring tool on the active document. When the live camera
            // is active but the live view has not started, the key is ignored.
            if (e.KeyCode == Keys.Escape && ActiveDocument != null)
            {
                if (ActiveDocument is frmLiveCamera && !liveView.isStarted)
                    return;

                IDocument doc = ActiveDocument;
                // A document with no measuring tool selected is left as it is.
                if (doc.CurrentObject.ObjectType != MeasuringObjectTypes.None)
                {
                    // Whether the tool was calibration is read before the type is reset, because
                    // afterwards the type is None and the case could no longer be told apart.
                    bool bClear = (doc.CurrentObject.ObjectType == MeasuringObjectTypes.Calibration);
                    doc.SetMeasuringObjectType(MeasuringObjectTypes.None);
                    doc.RefreshView();

                    if (bClear)
                    {
                        // Calibration is cancelled only after the tool has been reset and the view
                        // redrawn.
                        doc.CancelCalibration();
                    }
                }
            }

            // Start&Stop measure plate (depth value)
            if (e.KeyCode == Keys.Space && ActiveDocumentMode == ViewConstants.CameraView)
            {
                // Space acts only in camera view and only while the depth monitor exists and runs;
                // it calls the same handler as its menu item, with null sender and arguments.
                if (liveView.DepthMonitor != null && liveView.DepthMonitor.isStarted)
                {
                    miToolsResetJNOMHU_Click(null, null);
                }                
            }
        }

        private void dockPanel_ActiveDocumentChanged(object sender, EventArgs e)
        {
            // The menus and toolbars are switched before the Activated call and before the event
            // is raised, so listeners see the command state of the new document.
            toggleDocumentMode(this.ActiveDocumentMode);
            // Documents docked in the panel (Mono) get no Activated event, which brings back their zoom, guide, ruler and measure sheet: raise it.
            if (dockPanel.DocumentStyle != DocumentStyle.DockingMdi && dockPanel.ActiveDocument is Form)
                typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dockPanel.ActiveDocument, new object[] { EventArgs.Empty });

            // Listeners are not told when the panel loses its last document; they receive the new
            // document cast to DockContent.
            if (this.ActiveDocumentChanged != null && dockPanel.ActiveDocument != null)
                this.ActiveDocumentChanged((DockContent)dockPanel.ActiveDocument);
        }
        #endregion
        #region Private DockPanel Methods
        /// <summary>
        /// Deserialize DockContent
        /// </summary>
        /// <param name="persistString"></param>
        /// <returns></returns>
        private IDockContent GetContentFromPersistString(string persistString)
        {
            // Layout entries are matched by each type's full name. The method always returns the
            // single existing instance held in the fields, so restoring a layout places windows
            // and never creates them; documents such as the live view and image viewers resolve to
            // null.
            if (persistString == typeof(frmLastCapture).ToString())
                return viewLastCapture;
            else if (persistString == typeof(frmImageEffect).ToString())
                return viewImageEffect;
            else if (persistString == typeof(frmInformations).ToString())
                return viewInformation;
            else if (persistString == typeof(frmMeasureSheet).ToString())
                return viewMeasureSheet;
            else if (persistString == typeof(frmThumbnails).ToString())
                return viewThumbnail;
            else if (persistString == typeof(frmBrowser).ToString())
                return viewWorkspace;
            else
                return null;
        }

        /// <summary>
        /// toggle is active document mode
        /// </summary>
        /// <param name="view"></param>
        private void toggleDocumentMode(ViewConstants view)
        {
            // With no active document, command states are left untouched and initPreset is not
            // called.
            if (dockPanel.ActiveDocument == null)
                return;

            if (view == ViewConstants.CameraView)
            {
                // In camera view the device bar is enabled and the document-only file commands are
                // disabled.
                foreach (object obj in tsDevices.Items)
                    ((ToolStripItem)obj).Enabled = true;
                tsPrint.Enabled = false;
                tsPageSetting.Enabled = false;

                tsSaveAs.Enabled = false;

                tssep1.Enabled = false;
                miFileSaveDocumentAs.Enabled = false;
                miFileCloseDocument.Enabled = false;
                miFilePrint.Enabled = false;
                miFilePageSetting.Enabled = false;
                miFileSep1.Enabled = false;

                miToolbarDevice.Enabled = true;
                miToolsCaptureImage.Enabled = true;
                miToolsCaptureImageEx.Enabled = true;
                // The live camera document gets no close button, so it can't be closed from its
                // tab.
                dockPanel.ActiveDocument.DockHandler.CloseButtonVisible = false;
            }
            else
            {
                foreach (object obj in tsDevices.Items)
                    ((ToolStripItem)obj).Enabled = false;

                tsSaveAs.Enabled = true;

                tsPrint.Enabled = true;
                tsPageSetting.Enabled = true;

                tssep1.Enabled = true;
                miFileSaveDocumentAs.Enabled = true;
                miFileCloseDocument.Enabled = true;
                miFilePrint.Enabled = true;
                miFilePageSetting.Enabled = true;
                miFileSep1.Enabled = true;



                miToolbarDevice.Enabled = false;
                miToolsCaptureImage.Enabled = false;
                miToolsCaptureImageEx.Enabled = false;
                // Image documents show a close button, and the device toolbar and capture commands
                // are turned off while one is active.
                dockPanel.ActiveDocument.DockHandler.CloseButtonVisible = true;
            }

            // Runs after either branch, once the command states match the active document.
            initPreset();
        }
        #endregion
    }
}
