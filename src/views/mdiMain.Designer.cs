using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
namespace com.calnodex.AdvRtMonitor.views
{
    public partial class mdiMain : Form
    {
        /// <summary>
        /// Keep the Controls.Add order at the end; docking layout depends on it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mdiMain));
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.tspTop = new System.Windows.Forms.ToolStripPanel();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.miFileOpenImage = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileSaveDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileSaveDocumentAs = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileCloseDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.miFileProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.miFileImport = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileImportTwain = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileTwainSource = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileTwainAcquire = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileExport = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileSaveImage = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileSaveImageWithData = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileSendToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.miFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.miFilePageSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.miFileOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.miGeneralOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.miOptionCaptureEx = new System.Windows.Forms.ToolStripMenuItem();
            this.miOptionDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.miOptionCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.miOptionCalibration = new System.Windows.Forms.ToolStripMenuItem();
            this.miDepthMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.miFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewGuideLine = new System.Windows.Forms.ToolStripMenuItem();
            this.miGuideLineNone = new System.Windows.Forms.ToolStripMenuItem();
            this.miGuideLineCross = new System.Windows.Forms.ToolStripMenuItem();
            this.miGuideLineGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.miGuideLineCircular = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.miViewGuideLineColor = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewRulerPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.miRulerPositionNone = new System.Windows.Forms.ToolStripMenuItem();
            this.miRulerPositionLeftTop = new System.Windows.Forms.ToolStripMenuItem();
            this.miRulerPositionLeftBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.miRulerPositionRightTop = new System.Windows.Forms.ToolStripMenuItem();
            this.miRulerPositionRightBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miViewRulerSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.miViewLiveFreezing = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewFullScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.miViewMeasureSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewThumbnail = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewLastCapture = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewImageEffect = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewInformations = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.miViewToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.miToolbarStandard = new System.Windows.Forms.ToolStripMenuItem();
            this.miToolbarMeasure = new System.Windows.Forms.ToolStripMenuItem();
            this.miToolbarDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.miToolbarLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.miToolbarExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewZoomHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewZoomVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.miViewStatusbar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMeasure = new System.Windows.Forms.ToolStripMenuItem();
            this.miMeasurePoint = new System.Windows.Forms.ToolStripMenuItem();
            this.miMeasureDistance = new System.Windows.Forms.ToolStripMenuItem();
            this.miMeasureDistanceH = new System.Windows.Forms.ToolStripMenuItem();
            this.miMeasureDistanceV = new System.Windows.Forms.ToolStripMenuItem();
            this.miMeasureAngle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.miMeasureTriangle = new System.Windows.Forms.ToolStripMenuItem();
            this.miMeasureRectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.miMeasureCircle = new System.Windows.Forms.ToolStripMenuItem();
            this.miMeasureCircle3P = new System.Windows.Forms.ToolStripMenuItem();
            this.miMeasurePolygon = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.miMeasureObjectColor = new System.Windows.Forms.ToolStripMenuItem();
            this.miMeasureObjectFont = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.miToolsCaptureImage = new System.Windows.Forms.ToolStripMenuItem();
            this.miToolsCaptureImageEx = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.miToolsResetJNOMHU = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.miToolsMergeImages = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.miToolsResetLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.miToolsExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.miHelpReport = new System.Windows.Forms.ToolStripMenuItem();
            this.miTestFunc = new System.Windows.Forms.ToolStripMenuItem();
            this.miGetDevices = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveSRF = new System.Windows.Forms.ToolStripMenuItem();
            this.miCameraDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveTiff = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.miLoadConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.miCameraProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.miFullScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddTabs = new System.Windows.Forms.ToolStripMenuItem();
            this.miFoo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDevices = new System.Windows.Forms.ToolStrip();
            this.tsCameraPreview = new System.Windows.Forms.ToolStripButton();
            this.tsFreezing = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCaptureImage = new System.Windows.Forms.ToolStripButton();
            this.tsCaptureImageEx = new System.Windows.Forms.ToolStripButton();
            this.tsOptionCaptureEx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsCamera = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsResolution = new System.Windows.Forms.ToolStripComboBox();
            this.tsTvModeLabel = new System.Windows.Forms.ToolStripLabel();
            this.tsTvMode = new System.Windows.Forms.ToolStripComboBox();
            this.tsProperties = new System.Windows.Forms.ToolStripButton();
            this.tsWhiteBalance = new System.Windows.Forms.ToolStripButton();
            this.tsLocation = new System.Windows.Forms.ToolStrip();
            this.tsImagePath = new System.Windows.Forms.ToolStripLabel();
            this.tsFilename = new System.Windows.Forms.ToolStripLabel();
            this.tsMeasure = new System.Windows.Forms.ToolStrip();
            this.tsMeasureNone = new System.Windows.Forms.ToolStripButton();
            this.tsSelectObject = new System.Windows.Forms.ToolStripButton();
            this.tsEditObject = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMeasurePoint = new System.Windows.Forms.ToolStripButton();
            this.tsMeasureDistance = new System.Windows.Forms.ToolStripButton();
            this.tsMeasureDistanceH = new System.Windows.Forms.ToolStripButton();
            this.tsMeasureDistanceV = new System.Windows.Forms.ToolStripButton();
            this.tsMeasureAngle = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMeasureTriangle = new System.Windows.Forms.ToolStripButton();
            this.tsMeasureRectangle = new System.Windows.Forms.ToolStripButton();
            this.tsMeasureCircle = new System.Windows.Forms.ToolStripButton();
            this.tsMeasureCircle3P = new System.Windows.Forms.ToolStripButton();
            this.tsMeasurePolygon = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsOptionCalibration = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsGuideLineNone = new System.Windows.Forms.ToolStripButton();
            this.tsGuideLineCross = new System.Windows.Forms.ToolStripButton();
            this.tsGuideLineGrid = new System.Windows.Forms.ToolStripButton();
            this.tsGuideLineCircluar = new System.Windows.Forms.ToolStripButton();
            this.tsGuideLineColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel18 = new System.Windows.Forms.ToolStripLabel();
            this.tsRulerType = new System.Windows.Forms.ToolStripComboBox();
            this.tsRulerSize = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel19 = new System.Windows.Forms.ToolStripLabel();
            this.tsUnitset = new System.Windows.Forms.ToolStripComboBox();
            this.tsStandard = new System.Windows.Forms.ToolStrip();
            this.tsFileOpenImage = new System.Windows.Forms.ToolStripButton();
            this.tsFileSaveDocument = new System.Windows.Forms.ToolStripButton();
            this.tsSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsPrint = new System.Windows.Forms.ToolStripButton();
            this.tsPageSetting = new System.Windows.Forms.ToolStripButton();
            this.tssep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsViewMeasureSheet = new System.Windows.Forms.ToolStripButton();
            this.tsViewThumbnail = new System.Windows.Forms.ToolStripButton();
            this.tsViewLastCapture = new System.Windows.Forms.ToolStripButton();
            this.tsViewImageEffect = new System.Windows.Forms.ToolStripButton();
            this.tsViewInformations = new System.Windows.Forms.ToolStripButton();
            this.tsViewWorkspace = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tsZoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsFullScreen = new System.Windows.Forms.ToolStripButton();
            this.cmsToolstrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miLargeToolstrip = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsPixelColor = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsPixelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsMeasureType = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsDepth = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsMousePosition = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsAdvCapture = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsFPS = new System.Windows.Forms.ToolStripStatusLabel();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.cdlg = new System.Windows.Forms.ColorDialog();
            this.fntdlg = new System.Windows.Forms.FontDialog();
            this.tmrMouseTracker = new System.Windows.Forms.Timer(this.components);
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.tspTop.SuspendLayout();
            this.msMain.SuspendLayout();
            this.tsDevices.SuspendLayout();
            this.tsLocation.SuspendLayout();
            this.tsMeasure.SuspendLayout();
            this.tsStandard.SuspendLayout();
            this.cmsToolstrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tspTop
            // 
            this.tspTop.Controls.Add(this.msMain);
            this.tspTop.Controls.Add(this.tsDevices);
            this.tspTop.Controls.Add(this.tsLocation);
            this.tspTop.Controls.Add(this.tsStandard);
            this.tspTop.Controls.Add(this.tsMeasure);
            this.tspTop.ContextMenuStrip = this.cmsToolstrip;
            this.tspTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tspTop.Location = new System.Drawing.Point(0, 0);
            this.tspTop.Name = "tspTop";
            this.tspTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.tspTop.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tspTop.Size = new System.Drawing.Size(1228, 74);
            // Mono sizes an auto-sized panel by flowing its visible strips, not by its rows, and so cut the Camera strip
            // off when another strip was hidden; unsized, the panel takes its rows' height from its own layout.
            this.tspTop.AutoSize = System.Type.GetType("Mono.Runtime") == null;
            // 
            // msMain
            // 
            this.msMain.Dock = System.Windows.Forms.DockStyle.None;
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuView,
            this.mnuMeasure,
            this.mnuTools,
            this.mnuHelp,
            this.miTestFunc});
            this.msMain.Location = new System.Drawing.Point(3, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(245, 24);
            this.msMain.Stretch = false;
            this.msMain.TabIndex = 0;
            this.msMain.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.miFileMonitor,
                this.toolStripMenuItem2,
            this.miFileOpenImage,
            this.miFileSaveDocument,
            this.miFileSaveDocumentAs,
            this.miFileCloseDocument,
            this.toolStripMenuItem15,
            this.miFileProperties,
            this.toolStripMenuItem9,
            this.miFileImport,
            this.miFileExport,
            this.toolStripMenuItem6,
            this.miFilePrint,
            this.miFilePageSetting,
            this.miFileSep1,
            this.miFileOptions,
            this.toolStripMenuItem5,
            this.miFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // miFileMonitor
            // 
            this.miFileMonitor.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.start;
            this.miFileMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miFileMonitor.Name = "miFileMonitor";
            this.miFileMonitor.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.miFileMonitor.Size = new System.Drawing.Size(216, 22);
            this.miFileMonitor.Text = "&Start Monitor";
            this.miFileMonitor.Click += new System.EventHandler(this.miFileMonitor_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(213, 6);
            // 
            // miFileOpenImage
            // 
            this.miFileOpenImage.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.openDocument;
            this.miFileOpenImage.Name = "miFileOpenImage";
            this.miFileOpenImage.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.miFileOpenImage.Size = new System.Drawing.Size(216, 22);
            this.miFileOpenImage.Text = "&Open Document...";
            this.miFileOpenImage.Click += new System.EventHandler(this.miFileOpenImage_Click);
            // 
            // miFileSaveDocument
            // 
            this.miFileSaveDocument.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.saveDocument;
            this.miFileSaveDocument.Name = "miFileSaveDocument";
            this.miFileSaveDocument.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.miFileSaveDocument.Size = new System.Drawing.Size(216, 22);
            this.miFileSaveDocument.Text = "Save &Document...";
            this.miFileSaveDocument.Click += new System.EventHandler(this.miFileSaveDocument_Click);
            // 
            // miFileSaveDocumentAs
            // 
            this.miFileSaveDocumentAs.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.saveas;
            this.miFileSaveDocumentAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miFileSaveDocumentAs.Name = "miFileSaveDocumentAs";
            this.miFileSaveDocumentAs.Size = new System.Drawing.Size(216, 22);
            this.miFileSaveDocumentAs.Text = "Save Document &As...";
            this.miFileSaveDocumentAs.Click += new System.EventHandler(this.miFileSaveDocumentAs_Click);
            // 
            // miFileCloseDocument
            // 
            this.miFileCloseDocument.Name = "miFileCloseDocument";
            this.miFileCloseDocument.Size = new System.Drawing.Size(216, 22);
            this.miFileCloseDocument.Text = "&Close Document";
            this.miFileCloseDocument.Click += new System.EventHandler(this.miFileCloseDocument_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(213, 6);
            // 
            // miFileProperties
            // 
            this.miFileProperties.Name = "miFileProperties";
            this.miFileProperties.Size = new System.Drawing.Size(216, 22);
            this.miFileProperties.Text = "Properties...";
            this.miFileProperties.Visible = false;
            this.miFileProperties.Click += new System.EventHandler(this.miFileProperties_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(213, 6);
            this.toolStripMenuItem9.Visible = false;
            // 
            // miFileImport
            // 
            this.miFileImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileImportTwain});
            this.miFileImport.Name = "miFileImport";
            this.miFileImport.Size = new System.Drawing.Size(216, 22);
            this.miFileImport.Text = "&Import";
            // 
            // miFileImportTwain
            // 
            this.miFileImportTwain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileTwainSource,
            this.miFileTwainAcquire});
            this.miFileImportTwain.Name = "miFileImportTwain";
            this.miFileImportTwain.Size = new System.Drawing.Size(105, 22);
            this.miFileImportTwain.Text = "&Twain";
            // 
            // miFileTwainSource
            // 
            this.miFileTwainSource.Name = "miFileTwainSource";
            this.miFileTwainSource.Size = new System.Drawing.Size(156, 22);
            this.miFileTwainSource.Text = "&Select Source...";
            this.miFileTwainSource.Click += new System.EventHandler(this.miFileTwainSource_Click);
            // 
            // miFileTwainAcquire
            // 
            this.miFileTwainAcquire.Name = "miFileTwainAcquire";
            this.miFileTwainAcquire.Size = new System.Drawing.Size(156, 22);
            this.miFileTwainAcquire.Text = "&Acquire...";
            this.miFileTwainAcquire.Click += new System.EventHandler(this.miFileTwainAcquire_Click);
            // 
            // miFileExport
            // 
            this.miFileExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileSaveImage,
            this.miFileSaveImageWithData,
            this.miFileSendToExcel});
            this.miFileExport.Name = "miFileExport";
            this.miFileExport.Size = new System.Drawing.Size(216, 22);
            this.miFileExport.Text = "&Export";
            // 
            // miFileSaveImage
            // 
            this.miFileSaveImage.Name = "miFileSaveImage";
            this.miFileSaveImage.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.miFileSaveImage.Size = new System.Drawing.Size(217, 22);
            this.miFileSaveImage.Text = "&Image...";
            this.miFileSaveImage.Click += new System.EventHandler(this.miFileSaveImage_Click);
            // 
            // miFileSaveImageWithData
            // 
            this.miFileSaveImageWithData.Name = "miFileSaveImageWithData";
            this.miFileSaveImageWithData.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.miFileSaveImageWithData.Size = new System.Drawing.Size(217, 22);
            this.miFileSaveImageWithData.Text = "I&mage with Data...";
            this.miFileSaveImageWithData.Click += new System.EventHandler(this.miFileSaveImageWithData_Click);
            // 
            // miFileSendToExcel
            // 
            this.miFileSendToExcel.Name = "miFileSendToExcel";
            this.miFileSendToExcel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.miFileSendToExcel.Size = new System.Drawing.Size(217, 22);
            this.miFileSendToExcel.Text = "&Excel/CSV...";
            this.miFileSendToExcel.Click += new System.EventHandler(this.miFileSendToExcel_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(213, 6);
            // 
            // miFilePrint
            // 
            this.miFilePrint.Name = "miFilePrint";
            this.miFilePrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.miFilePrint.Size = new System.Drawing.Size(216, 22);
            this.miFilePrint.Text = "&Print...";
            this.miFilePrint.Click += new System.EventHandler(this.miFilePrint_Click);
            // 
            // miFilePageSetting
            // 
            this.miFilePageSetting.Name = "miFilePageSetting";
            this.miFilePageSetting.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.miFilePageSetting.Size = new System.Drawing.Size(216, 22);
            this.miFilePageSetting.Text = "Page Se&tting...";
            this.miFilePageSetting.Click += new System.EventHandler(this.miFilePageSetting_Click);
            // 
            // miFileSep1
            // 
            this.miFileSep1.Name = "miFileSep1";
            this.miFileSep1.Size = new System.Drawing.Size(213, 6);
            // 
            // miFileOptions
            // 
            this.miFileOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGeneralOptions,
            this.miOptionCaptureEx,
            this.miOptionDevice,
            this.miOptionCamera,
            this.miOptionCalibration,
            this.miDepthMonitor});
            this.miFileOptions.Name = "miFileOptions";
            this.miFileOptions.Size = new System.Drawing.Size(216, 22);
            this.miFileOptions.Text = "&Options...";
            // 
            // miGeneralOptions
            // 
            this.miGeneralOptions.Name = "miGeneralOptions";
            this.miGeneralOptions.Size = new System.Drawing.Size(200, 22);
            this.miGeneralOptions.Text = "General...";
            this.miGeneralOptions.Click += new System.EventHandler(this.miGeneralOptions_Click);
            // 
            // miOptionCaptureEx
            // 
            this.miOptionCaptureEx.Image = ((System.Drawing.Image)(resources.GetObject("miOptionCaptureEx.Image")));
            this.miOptionCaptureEx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miOptionCaptureEx.Name = "miOptionCaptureEx";
            this.miOptionCaptureEx.Size = new System.Drawing.Size(200, 22);
            this.miOptionCaptureEx.Text = "Advanced &Capture...";
            this.miOptionCaptureEx.Click += new System.EventHandler(this.miOptionCaptureEx_Click);
            // 
            // miOptionDevice
            // 
            this.miOptionDevice.Name = "miOptionDevice";
            this.miOptionDevice.Size = new System.Drawing.Size(200, 22);
            this.miOptionDevice.Text = "Select Camera &Device...";
            this.miOptionDevice.Visible = false;
            this.miOptionDevice.Click += new System.EventHandler(this.miOptionDevice_Click);
            // 
            // miOptionCamera
            // 
            this.miOptionCamera.Name = "miOptionCamera";
            this.miOptionCamera.Size = new System.Drawing.Size(200, 22);
            this.miOptionCamera.Text = "Device &Properties...";
            this.miOptionCamera.Click += new System.EventHandler(this.miOptionCamera_Click);
            // 
            // miOptionCalibration
            // 
            this.miOptionCalibration.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.calibration;
            this.miOptionCalibration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miOptionCalibration.Name = "miOptionCalibration";
            this.miOptionCalibration.Size = new System.Drawing.Size(200, 22);
            this.miOptionCalibration.Text = "&Calibration...";
            this.miOptionCalibration.Click += new System.EventHandler(this.miOptionCalibration_Click);
            // 
            // miDepthMonitor
            // 
            this.miDepthMonitor.Name = "miDepthMonitor";
            this.miDepthMonitor.Size = new System.Drawing.Size(200, 22);
            this.miDepthMonitor.Text = "NORRORIX-MHU...";
            this.miDepthMonitor.Click += new System.EventHandler(this.miDepthMonitor_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(213, 6);
            // 
            // miFileExit
            // 
            this.miFileExit.Name = "miFileExit";
            this.miFileExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.miFileExit.Size = new System.Drawing.Size(216, 22);
            this.miFileExit.Text = "E&xit";
            this.miFileExit.Click += new System.EventHandler(this.miFileExit_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miViewGuideLine,
            this.miViewRulerPosition,
            this.toolStripMenuItem8,
            this.miViewLiveFreezing,
            this.miViewFullScreen,
            this.toolStripMenuItem14,
            this.miViewMeasureSheet,
            this.miViewThumbnail,
            this.miViewLastCapture,
            this.miViewImageEffect,
            this.miViewInformations,
            this.miViewWorkspace,
            this.toolStripMenuItem4,
            this.miViewToolbar,
            this.miViewStatusbar});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(45, 20);
            this.mnuView.Text = "&View";
            // 
            // miViewGuideLine
            // 
            this.miViewGuideLine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGuideLineNone,
            this.miGuideLineCross,
            this.miGuideLineGrid,
            this.miGuideLineCircular,
            this.toolStripMenuItem11,
            this.miViewGuideLineColor});
            this.miViewGuideLine.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.gridline;
            this.miViewGuideLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miViewGuideLine.Name = "miViewGuideLine";
            this.miViewGuideLine.Size = new System.Drawing.Size(210, 22);
            this.miViewGuideLine.Text = "&Guide Line";
            // 
            // miGuideLineNone
            // 
            this.miGuideLineNone.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.none;
            this.miGuideLineNone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miGuideLineNone.Name = "miGuideLineNone";
            this.miGuideLineNone.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Alt)));
            this.miGuideLineNone.Size = new System.Drawing.Size(259, 22);
            this.miGuideLineNone.Text = "&1. None";
            this.miGuideLineNone.Click += new System.EventHandler(this.miGuideLineNone_Click);
            // 
            // miGuideLineCross
            // 
            this.miGuideLineCross.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.gridline;
            this.miGuideLineCross.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miGuideLineCross.Name = "miGuideLineCross";
            this.miGuideLineCross.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Alt)));
            this.miGuideLineCross.Size = new System.Drawing.Size(259, 22);
            this.miGuideLineCross.Text = "&2. Cross Line";
            this.miGuideLineCross.Click += new System.EventHandler(this.miGuideLineCross_Click);
            // 
            // miGuideLineGrid
            // 
            this.miGuideLineGrid.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.grid;
            this.miGuideLineGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miGuideLineGrid.Name = "miGuideLineGrid";
            this.miGuideLineGrid.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Alt)));
            this.miGuideLineGrid.Size = new System.Drawing.Size(259, 22);
            this.miGuideLineGrid.Text = "&3. Grid";
            this.miGuideLineGrid.Click += new System.EventHandler(this.miGuideLineGrid_Click);
            // 
            // miGuideLineCircular
            // 
            this.miGuideLineCircular.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.circular;
            this.miGuideLineCircular.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miGuideLineCircular.Name = "miGuideLineCircular";
            this.miGuideLineCircular.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F11 | System.Windows.Forms.Keys.Alt)));
            this.miGuideLineCircular.Size = new System.Drawing.Size(259, 22);
            this.miGuideLineCircular.Text = "&4. Circular";
            this.miGuideLineCircular.Click += new System.EventHandler(this.miGuideLineCircular_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(256, 6);
            // 
            // miViewGuideLineColor
            // 
            this.miViewGuideLineColor.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.guideoption;
            this.miViewGuideLineColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miViewGuideLineColor.Name = "miViewGuideLineColor";
            this.miViewGuideLineColor.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Alt)));
            this.miViewGuideLineColor.Size = new System.Drawing.Size(259, 22);
            this.miViewGuideLineColor.Text = "Select Guide Line &Color...";
            this.miViewGuideLineColor.Click += new System.EventHandler(this.miViewGuideLineColor_Click);
            // 
            // miViewRulerPosition
            // 
            this.miViewRulerPosition.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRulerPositionNone,
            this.miRulerPositionLeftTop,
            this.miRulerPositionLeftBottom,
            this.miRulerPositionRightTop,
            this.miRulerPositionRightBottom,
            this.toolStripMenuItem1,
            this.miViewRulerSettings});
            this.miViewRulerPosition.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.rulerposition;
            this.miViewRulerPosition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miViewRulerPosition.Name = "miViewRulerPosition";
            this.miViewRulerPosition.Size = new System.Drawing.Size(210, 22);
            this.miViewRulerPosition.Text = "&Ruler";
            // 
            // miRulerPositionNone
            // 
            this.miRulerPositionNone.Name = "miRulerPositionNone";
            this.miRulerPositionNone.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Alt)));
            this.miRulerPositionNone.Size = new System.Drawing.Size(221, 22);
            this.miRulerPositionNone.Text = "&1. None";
            this.miRulerPositionNone.Click += new System.EventHandler(this.miRulerPositionNone_Click);
            // 
            // miRulerPositionLeftTop
            // 
            this.miRulerPositionLeftTop.Name = "miRulerPositionLeftTop";
            this.miRulerPositionLeftTop.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Alt)));
            this.miRulerPositionLeftTop.Size = new System.Drawing.Size(221, 22);
            this.miRulerPositionLeftTop.Text = "&2. Left/Top";
            this.miRulerPositionLeftTop.Click += new System.EventHandler(this.miRulerPositionLeftTop_Click);
            // 
            // miRulerPositionLeftBottom
            // 
            this.miRulerPositionLeftBottom.Name = "miRulerPositionLeftBottom";
            this.miRulerPositionLeftBottom.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Alt)));
            this.miRulerPositionLeftBottom.Size = new System.Drawing.Size(221, 22);
            this.miRulerPositionLeftBottom.Text = "&3. Left/Bottom";
            this.miRulerPositionLeftBottom.Click += new System.EventHandler(this.miRulerPositionLeftBottom_Click);
            // 
            // miRulerPositionRightTop
            // 
            this.miRulerPositionRightTop.Name = "miRulerPositionRightTop";
            this.miRulerPositionRightTop.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.miRulerPositionRightTop.Size = new System.Drawing.Size(221, 22);
            this.miRulerPositionRightTop.Text = "&4. Right/Top";
            this.miRulerPositionRightTop.Click += new System.EventHandler(this.miRulerPositionRightTop_Click);
            // 
            // miRulerPositionRightBottom
            // 
            this.miRulerPositionRightBottom.Name = "miRulerPositionRightBottom";
            this.miRulerPositionRightBottom.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Alt)));
            this.miRulerPositionRightBottom.Size = new System.Drawing.Size(221, 22);
            this.miRulerPositionRightBottom.Text = "&5. Right/Bottom";
            this.miRulerPositionRightBottom.Click += new System.EventHandler(this.miRulerPositionRightBottom_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(218, 6);
            // 
            // miViewRulerSettings
            // 
            this.miViewRulerSettings.Name = "miViewRulerSettings";
            this.miViewRulerSettings.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Alt)));
            this.miViewRulerSettings.Size = new System.Drawing.Size(221, 22);
            this.miViewRulerSettings.Text = "Set Ruler Settings...";
            this.miViewRulerSettings.Click += new System.EventHandler(this.miViewRulerSettings_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(207, 6);
            // 
            // miViewLiveFreezing
            // 
            this.miViewLiveFreezing.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.freezing;
            this.miViewLiveFreezing.Name = "miViewLiveFreezing";
            this.miViewLiveFreezing.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)));
            this.miViewLiveFreezing.Size = new System.Drawing.Size(210, 22);
            this.miViewLiveFreezing.Text = "Live Free&zing";
            this.miViewLiveFreezing.Click += new System.EventHandler(this.miViewLiveFreezing_Click);
            // 
            // miViewFullScreen
            // 
            this.miViewFullScreen.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.fullscreen;
            this.miViewFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miViewFullScreen.Name = "miViewFullScreen";
            this.miViewFullScreen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.miViewFullScreen.Size = new System.Drawing.Size(210, 22);
            this.miViewFullScreen.Text = "&Full Screen Mode";
            this.miViewFullScreen.Click += new System.EventHandler(this.miViewFullScreen_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(207, 6);
            // 
            // miViewMeasureSheet
            // 
            this.miViewMeasureSheet.Checked = true;
            this.miViewMeasureSheet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miViewMeasureSheet.Image = ((System.Drawing.Image)(resources.GetObject("miViewMeasureSheet.Image")));
            this.miViewMeasureSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miViewMeasureSheet.Name = "miViewMeasureSheet";
            this.miViewMeasureSheet.Size = new System.Drawing.Size(210, 22);
            this.miViewMeasureSheet.Text = "&Measure Sheet";
            this.miViewMeasureSheet.Click += new System.EventHandler(this.miViewMeasureSheet_Click);
            // 
            // miViewThumbnail
            // 
            this.miViewThumbnail.Checked = true;
            this.miViewThumbnail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miViewThumbnail.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.thumbnail;
            this.miViewThumbnail.Name = "miViewThumbnail";
            this.miViewThumbnail.Size = new System.Drawing.Size(210, 22);
            this.miViewThumbnail.Text = "&Thumbnails";
            this.miViewThumbnail.Click += new System.EventHandler(this.miViewThumbnail_Click);
            // 
            // miViewLastCapture
            // 
            this.miViewLastCapture.Checked = true;
            this.miViewLastCapture.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miViewLastCapture.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.lastcapture;
            this.miViewLastCapture.Name = "miViewLastCapture";
            this.miViewLastCapture.Size = new System.Drawing.Size(210, 22);
            this.miViewLastCapture.Text = "&Last Capture";
            this.miViewLastCapture.Click += new System.EventHandler(this.miViewLastCapture_Click);
            // 
            // miViewImageEffect
            // 
            this.miViewImageEffect.Checked = true;
            this.miViewImageEffect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miViewImageEffect.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.imageeffect;
            this.miViewImageEffect.Name = "miViewImageEffect";
            this.miViewImageEffect.Size = new System.Drawing.Size(210, 22);
            this.miViewImageEffect.Text = "&Image Enhancement";
            this.miViewImageEffect.Click += new System.EventHandler(this.miViewImageEffect_Click);
            // 
            // miViewInformations
            // 
            this.miViewInformations.Checked = true;
            this.miViewInformations.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miViewInformations.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.informations;
            this.miViewInformations.Name = "miViewInformations";
            this.miViewInformations.Size = new System.Drawing.Size(210, 22);
            this.miViewInformations.Text = "In&formations";
            this.miViewInformations.Click += new System.EventHandler(this.miViewInformations_Click);
            // 
            // miViewWorkspace
            // 
            this.miViewWorkspace.Checked = true;
            this.miViewWorkspace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miViewWorkspace.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.workspace;
            this.miViewWorkspace.Name = "miViewWorkspace";
            this.miViewWorkspace.Size = new System.Drawing.Size(210, 22);
            this.miViewWorkspace.Text = "&Workspace";
            this.miViewWorkspace.Visible = false;
            this.miViewWorkspace.Click += new System.EventHandler(this.miViewWorkspace_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(207, 6);
            // 
            // miViewToolbar
            // 
            this.miViewToolbar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miToolbarStandard,
            this.miToolbarMeasure,
            this.miToolbarDevice,
            this.miToolbarLocation,
            this.miToolbarExternal,
            this.miViewZoomHorizontal,
            this.miViewZoomVertical});
            this.miViewToolbar.Name = "miViewToolbar";
            this.miViewToolbar.Size = new System.Drawing.Size(210, 22);
            this.miViewToolbar.Text = "Toolbar";
            // 
            // miToolbarStandard
            // 
            this.miToolbarStandard.Checked = true;
            this.miToolbarStandard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miToolbarStandard.Name = "miToolbarStandard";
            this.miToolbarStandard.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D1)));
            this.miToolbarStandard.Size = new System.Drawing.Size(194, 22);
            this.miToolbarStandard.Text = "Standard";
            this.miToolbarStandard.Click += new System.EventHandler(this.miToolbarStandard_Click);
            // 
            // miToolbarMeasure
            // 
            this.miToolbarMeasure.Checked = true;
            this.miToolbarMeasure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miToolbarMeasure.Name = "miToolbarMeasure";
            this.miToolbarMeasure.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D2)));
            this.miToolbarMeasure.Size = new System.Drawing.Size(194, 22);
            this.miToolbarMeasure.Text = "Measure";
            this.miToolbarMeasure.Click += new System.EventHandler(this.miToolbarMeasure_Click);
            // 
            // miToolbarDevice
            // 
            this.miToolbarDevice.Checked = true;
            this.miToolbarDevice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miToolbarDevice.Name = "miToolbarDevice";
            this.miToolbarDevice.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D3)));
            this.miToolbarDevice.Size = new System.Drawing.Size(194, 22);
            this.miToolbarDevice.Text = "Camera";
            this.miToolbarDevice.Click += new System.EventHandler(this.miToolbarDevice_Click);
            // 
            // miToolbarLocation
            // 
            this.miToolbarLocation.Name = "miToolbarLocation";
            this.miToolbarLocation.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D4)));
            this.miToolbarLocation.Size = new System.Drawing.Size(194, 22);
            this.miToolbarLocation.Text = "Image Location";
            this.miToolbarLocation.Click += new System.EventHandler(this.miToolbarLocation_Click);
            // 
            // miToolbarExternal
            // 
            this.miToolbarExternal.Name = "miToolbarExternal";
            this.miToolbarExternal.Size = new System.Drawing.Size(194, 22);
            this.miToolbarExternal.Text = "External Command";
            this.miToolbarExternal.Visible = false;
            this.miToolbarExternal.Click += new System.EventHandler(this.miToolbarExternal_Click);
            // 
            // miViewZoomHorizontal
            // 
            this.miViewZoomHorizontal.Name = "miViewZoomHorizontal";
            this.miViewZoomHorizontal.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.miViewZoomHorizontal.Size = new System.Drawing.Size(194, 22);
            this.miViewZoomHorizontal.Visible = false;
            this.miViewZoomHorizontal.Click += new System.EventHandler(this.miViewZoomHorizontal_Click);
            // 
            // miViewZoomVertical
            // 
            this.miViewZoomVertical.Name = "miViewZoomVertical";
            this.miViewZoomVertical.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.miViewZoomVertical.Size = new System.Drawing.Size(194, 22);
            this.miViewZoomVertical.Visible = false;
            this.miViewZoomVertical.Click += new System.EventHandler(this.miViewZoomVertical_Click);
            // 
            // miViewStatusbar
            // 
            this.miViewStatusbar.Name = "miViewStatusbar";
            this.miViewStatusbar.Size = new System.Drawing.Size(210, 22);
            this.miViewStatusbar.Text = "&Statusbar";
            this.miViewStatusbar.Click += new System.EventHandler(this.miViewStatusbar_Click);
            // 
            // mnuMeasure
            // 
            this.mnuMeasure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miMeasurePoint,
            this.miMeasureDistance,
            this.miMeasureDistanceH,
            this.miMeasureDistanceV,
            this.miMeasureAngle,
            this.toolStripMenuItem10,
            this.miMeasureTriangle,
            this.miMeasureRectangle,
            this.miMeasureCircle,
            this.miMeasureCircle3P,
            this.miMeasurePolygon,
            this.toolStripMenuItem12,
            this.miMeasureObjectColor,
            this.miMeasureObjectFont});
            this.mnuMeasure.Name = "mnuMeasure";
            this.mnuMeasure.Size = new System.Drawing.Size(64, 20);
            this.mnuMeasure.Text = "&Measure";
            // 
            // miMeasurePoint
            // 
            this.miMeasurePoint.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.point;
            this.miMeasurePoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miMeasurePoint.Name = "miMeasurePoint";
            this.miMeasurePoint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1)));
            this.miMeasurePoint.Size = new System.Drawing.Size(244, 22);
            this.miMeasurePoint.Text = "&Point";
            this.miMeasurePoint.Click += new System.EventHandler(this.miMeasurePoint_Click);
            // 
            // miMeasureDistance
            // 
            this.miMeasureDistance.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.distance;
            this.miMeasureDistance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miMeasureDistance.Name = "miMeasureDistance";
            this.miMeasureDistance.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2)));
            this.miMeasureDistance.Size = new System.Drawing.Size(244, 22);
            this.miMeasureDistance.Text = "&Distance";
            this.miMeasureDistance.Click += new System.EventHandler(this.miMeasureDistance_Click);
            // 
            // miMeasureDistanceH
            // 
            this.miMeasureDistanceH.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.distanceH;
            this.miMeasureDistanceH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miMeasureDistanceH.Name = "miMeasureDistanceH";
            this.miMeasureDistanceH.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.D2)));
            this.miMeasureDistanceH.Size = new System.Drawing.Size(244, 22);
            this.miMeasureDistanceH.Text = "&Horizontal Distance";
            this.miMeasureDistanceH.Click += new System.EventHandler(this.miMeasureDistanceH_Click);
            // 
            // miMeasureDistanceV
            // 
            this.miMeasureDistanceV.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.distanceV;
            this.miMeasureDistanceV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miMeasureDistanceV.Name = "miMeasureDistanceV";
            this.miMeasureDistanceV.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.D2)));
            this.miMeasureDistanceV.Size = new System.Drawing.Size(244, 22);
            this.miMeasureDistanceV.Text = "&Vertical Distance";
            this.miMeasureDistanceV.Click += new System.EventHandler(this.miMeasureDistanceV_Click);
            // 
            // miMeasureAngle
            // 
            this.miMeasureAngle.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.angle;
            this.miMeasureAngle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miMeasureAngle.Name = "miMeasureAngle";
            this.miMeasureAngle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D3)));
            this.miMeasureAngle.Size = new System.Drawing.Size(244, 22);
            this.miMeasureAngle.Text = "&Angle";
            this.miMeasureAngle.Click += new System.EventHandler(this.miMeasureAngle_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(241, 6);
            // 
            // miMeasureTriangle
            // 
            this.miMeasureTriangle.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.triangle;
            this.miMeasureTriangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miMeasureTriangle.Name = "miMeasureTriangle";
            this.miMeasureTriangle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D4)));
            this.miMeasureTriangle.Size = new System.Drawing.Size(244, 22);
            this.miMeasureTriangle.Text = "&Triangle";
            this.miMeasureTriangle.Click += new System.EventHandler(this.miMeasureTriangle_Click);
            // 
            // miMeasureRectangle
            // 
            this.miMeasureRectangle.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.rect;
            this.miMeasureRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miMeasureRectangle.Name = "miMeasureRectangle";
            this.miMeasureRectangle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D5)));
            this.miMeasureRectangle.Size = new System.Drawing.Size(244, 22);
            this.miMeasureRectangle.Text = "&Rectangle";
            this.miMeasureRectangle.Click += new System.EventHandler(this.miMeasureRectangle_Click);
            // 
            // miMeasureCircle
            // 
            this.miMeasureCircle.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.circle;
            this.miMeasureCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miMeasureCircle.Name = "miMeasureCircle";
            this.miMeasureCircle.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D6)));
            this.miMeasureCircle.Size = new System.Drawing.Size(244, 22);
            this.miMeasureCircle.Text = "&Circle (2 Points)";
            this.miMeasureCircle.Click += new System.EventHandler(this.miMeasureCircle_Click);
            // 
            // miMeasureCircle3P
            // 
            this.miMeasureCircle3P.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.circle3d;
            this.miMeasureCircle3P.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miMeasureCircle3P.Name = "miMeasureCircle3P";
            this.miMeasureCircle3P.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D7)));
            this.miMeasureCircle3P.Size = new System.Drawing.Size(244, 22);
            this.miMeasureCircle3P.Text = "&Circle (3 Points)";
            this.miMeasureCircle3P.Click += new System.EventHandler(this.miMeasureCircle3P_Click);
            // 
            // miMeasurePolygon
            // 
            this.miMeasurePolygon.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.poly;
            this.miMeasurePolygon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miMeasurePolygon.Name = "miMeasurePolygon";
            this.miMeasurePolygon.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D8)));
            this.miMeasurePolygon.Size = new System.Drawing.Size(244, 22);
            this.miMeasurePolygon.Text = "&Polygon";
            this.miMeasurePolygon.Click += new System.EventHandler(this.miMeasurePolygon_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(241, 6);
            // 
            // miMeasureObjectColor
            // 
            this.miMeasureObjectColor.Name = "miMeasureObjectColor";
            this.miMeasureObjectColor.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D9)));
            this.miMeasureObjectColor.Size = new System.Drawing.Size(244, 22);
            this.miMeasureObjectColor.Text = "Select Object Color...";
            this.miMeasureObjectColor.Click += new System.EventHandler(this.miMeasureObjectColor_Click);
            // 
            // miMeasureObjectFont
            // 
            this.miMeasureObjectFont.Name = "miMeasureObjectFont";
            this.miMeasureObjectFont.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D0)));
            this.miMeasureObjectFont.Size = new System.Drawing.Size(244, 22);
            this.miMeasureObjectFont.Text = "Select Object Font...";
            this.miMeasureObjectFont.Click += new System.EventHandler(this.miMeasureObjectFont_Click);
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miToolsCaptureImage,
            this.miToolsCaptureImageEx,
            this.toolStripMenuItem13,
            this.miToolsResetJNOMHU,
            this.toolStripMenuItem16,
            this.miToolsMergeImages,
            this.toolStripMenuItem3,
            this.miToolsResetLayout,
            this.toolStripMenuItem7,
            this.miToolsExternal});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(47, 20);
            this.mnuTools.Text = "&Tools";
            // 
            // miToolsCaptureImage
            // 
            this.miToolsCaptureImage.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.capture;
            this.miToolsCaptureImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miToolsCaptureImage.Name = "miToolsCaptureImage";
            this.miToolsCaptureImage.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.miToolsCaptureImage.Size = new System.Drawing.Size(205, 22);
            this.miToolsCaptureImage.Text = "&Capture Still Image";
            this.miToolsCaptureImage.Click += new System.EventHandler(this.miToolsCaptureImage_Click);
            // 
            // miToolsCaptureImageEx
            // 
            this.miToolsCaptureImageEx.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.adcapture;
            this.miToolsCaptureImageEx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miToolsCaptureImageEx.Name = "miToolsCaptureImageEx";
            this.miToolsCaptureImageEx.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.miToolsCaptureImageEx.Size = new System.Drawing.Size(205, 22);
            this.miToolsCaptureImageEx.Text = "Ad&vanced Capture";
            this.miToolsCaptureImageEx.Click += new System.EventHandler(this.miToolsCaptureImageEx_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(202, 6);
            // 
            // miToolsResetJNOMHU
            // 
            this.miToolsResetJNOMHU.Name = "miToolsResetJNOMHU";
            this.miToolsResetJNOMHU.Size = new System.Drawing.Size(205, 22);
            this.miToolsResetJNOMHU.Text = "Reset NORRORIX-MHU";
            this.miToolsResetJNOMHU.Click += new System.EventHandler(this.miToolsResetJNOMHU_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(202, 6);
            // 
            // miToolsMergeImages
            // 
            this.miToolsMergeImages.Name = "miToolsMergeImages";
            this.miToolsMergeImages.Size = new System.Drawing.Size(205, 22);
            this.miToolsMergeImages.Text = "Merge Images...";
            this.miToolsMergeImages.Click += new System.EventHandler(this.miToolsMergeImages_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(202, 6);
            // 
            // miToolsResetLayout
            // 
            this.miToolsResetLayout.Name = "miToolsResetLayout";
            this.miToolsResetLayout.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.L)));
            this.miToolsResetLayout.Size = new System.Drawing.Size(205, 22);
            this.miToolsResetLayout.Text = "Reset Layout";
            this.miToolsResetLayout.Click += new System.EventHandler(this.miToolsResetLayout_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(202, 6);
            // 
            // miToolsExternal
            // 
            this.miToolsExternal.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.gear;
            this.miToolsExternal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miToolsExternal.Name = "miToolsExternal";
            this.miToolsExternal.Size = new System.Drawing.Size(205, 22);
            this.miToolsExternal.Text = "&External Tools...";
            this.miToolsExternal.Click += new System.EventHandler(this.miToolsExternal_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHelpAbout,
            this.toolStripMenuItem17,
            this.miHelpReport});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            // 
            // miHelpAbout
            // 
            this.miHelpAbout.Name = "miHelpAbout";
            this.miHelpAbout.Size = new System.Drawing.Size(215, 22);
            this.miHelpAbout.Text = "About RealTime Monitor...";
            this.miHelpAbout.Click += new System.EventHandler(this.miHelpAbout_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(212, 6);
            // 
            // miHelpReport
            // 
            this.miHelpReport.Name = "miHelpReport";
            this.miHelpReport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.miHelpReport.Size = new System.Drawing.Size(215, 22);
            this.miHelpReport.Text = "Make Report";
            this.miHelpReport.Click += new System.EventHandler(this.miHelpReport_Click);
            // 
            // miTestFunc
            // 
            this.miTestFunc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miGetDevices,
            this.miSaveSRF,
            this.miCameraDisplay,
            this.miSaveTiff,
            this.miSaveConfig,
            this.miLoadConfig,
            this.miCameraProperty,
            this.miFullScreen,
            this.miAddTabs,
            this.miFoo});
            this.miTestFunc.Name = "miTestFunc";
            this.miTestFunc.Size = new System.Drawing.Size(66, 20);
            this.miTestFunc.Text = "TestFunc";
            this.miTestFunc.Visible = false;
            // 
            // miGetDevices
            // 
            this.miGetDevices.Name = "miGetDevices";
            this.miGetDevices.Size = new System.Drawing.Size(177, 22);
            this.miGetDevices.Text = "getDeviceList";
            this.miGetDevices.Click += new System.EventHandler(this.miGetDevices_Click);
            // 
            // miSaveSRF
            // 
            this.miSaveSRF.Name = "miSaveSRF";
            this.miSaveSRF.Size = new System.Drawing.Size(177, 22);
            this.miSaveSRF.Text = "saveFilterGraph";
            this.miSaveSRF.Click += new System.EventHandler(this.miSaveSRF_Click);
            // 
            // miCameraDisplay
            // 
            this.miCameraDisplay.Name = "miCameraDisplay";
            this.miCameraDisplay.Size = new System.Drawing.Size(177, 22);
            this.miCameraDisplay.Text = "setCameraDisplay";
            this.miCameraDisplay.Click += new System.EventHandler(this.miCameraDisplay_Click);
            // 
            // miSaveTiff
            // 
            this.miSaveTiff.Name = "miSaveTiff";
            this.miSaveTiff.Size = new System.Drawing.Size(177, 22);
            this.miSaveTiff.Text = "saveTiff";
            this.miSaveTiff.Click += new System.EventHandler(this.miSaveTiff_Click);
            // 
            // miSaveConfig
            // 
            this.miSaveConfig.Name = "miSaveConfig";
            this.miSaveConfig.Size = new System.Drawing.Size(177, 22);
            this.miSaveConfig.Text = "saveConfig";
            this.miSaveConfig.Click += new System.EventHandler(this.miSaveConfig_Click);
            // 
            // miLoadConfig
            // 
            this.miLoadConfig.Name = "miLoadConfig";
            this.miLoadConfig.Size = new System.Drawing.Size(177, 22);
            this.miLoadConfig.Text = "loadConfig";
            this.miLoadConfig.Click += new System.EventHandler(this.miLoadConfig_Click);
            // 
            // miCameraProperty
            // 
            this.miCameraProperty.Name = "miCameraProperty";
            this.miCameraProperty.Size = new System.Drawing.Size(177, 22);
            this.miCameraProperty.Text = "initCameraProperty";
            this.miCameraProperty.Click += new System.EventHandler(this.miCameraProperty_Click);
            // 
            // miFullScreen
            // 
            this.miFullScreen.Name = "miFullScreen";
            this.miFullScreen.Size = new System.Drawing.Size(177, 22);
            this.miFullScreen.Text = "Full Screen";
            this.miFullScreen.Click += new System.EventHandler(this.miFullScreen_Click);
            // 
            // miAddTabs
            // 
            this.miAddTabs.Name = "miAddTabs";
            this.miAddTabs.Size = new System.Drawing.Size(177, 22);
            this.miAddTabs.Text = "addTabs";
            this.miAddTabs.Click += new System.EventHandler(this.miAddTabs_Click);
            // 
            // miFoo
            // 
            this.miFoo.Name = "miFoo";
            this.miFoo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.miFoo.Size = new System.Drawing.Size(177, 22);
            this.miFoo.Text = "foo";
            this.miFoo.Click += new System.EventHandler(this.miFoo_Click);
            // 
            // tsDevices
            // 
            this.tsDevices.Dock = System.Windows.Forms.DockStyle.None;
            this.tsDevices.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsCameraPreview,
            this.tsFreezing,
            this.toolStripSeparator10,
            this.tsCaptureImage,
            this.tsCaptureImageEx,
            this.tsOptionCaptureEx,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.tsCamera,
            this.toolStripLabel2,
            this.tsResolution,
            this.tsTvModeLabel,
            this.tsTvMode,
            this.tsProperties,
            this.tsWhiteBalance});
            this.tsDevices.Location = new System.Drawing.Point(3, 24);
            this.tsDevices.Name = "tsDevices";
            this.tsDevices.Size = new System.Drawing.Size(757, 25);
            this.tsDevices.TabIndex = 3;
            // 
            // tsCameraPreview
            // 
            this.tsCameraPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsCameraPreview.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.start;
            this.tsCameraPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCameraPreview.Name = "tsCameraPreview";
            this.tsCameraPreview.Size = new System.Drawing.Size(23, 22);
            this.tsCameraPreview.Text = "Start Monitor";
            this.tsCameraPreview.Click += new System.EventHandler(this.tsCameraPreview_Click);
            // 
            // tsFreezing
            // 
            this.tsFreezing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsFreezing.Image = ((System.Drawing.Image)(resources.GetObject("tsFreezing.Image")));
            this.tsFreezing.ImageTransparentColor = System.Drawing.Color.White;
            this.tsFreezing.Name = "tsFreezing";
            this.tsFreezing.Size = new System.Drawing.Size(23, 22);
            this.tsFreezing.Text = "Live Freezing";
            this.tsFreezing.Click += new System.EventHandler(this.tsFreezing_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // tsCaptureImage
            // 
            this.tsCaptureImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsCaptureImage.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.capture;
            this.tsCaptureImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCaptureImage.Name = "tsCaptureImage";
            this.tsCaptureImage.Size = new System.Drawing.Size(23, 22);
            this.tsCaptureImage.Text = "Capture Image";
            this.tsCaptureImage.Click += new System.EventHandler(this.tsCaptureImage_Click);
            // 
            // tsCaptureImageEx
            // 
            this.tsCaptureImageEx.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsCaptureImageEx.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.adcapture;
            this.tsCaptureImageEx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCaptureImageEx.Name = "tsCaptureImageEx";
            this.tsCaptureImageEx.Size = new System.Drawing.Size(23, 22);
            this.tsCaptureImageEx.Text = "Advanced Capture Images";
            this.tsCaptureImageEx.Click += new System.EventHandler(this.tsCaptureImageEx_Click);
            // 
            // tsOptionCaptureEx
            // 
            this.tsOptionCaptureEx.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOptionCaptureEx.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.capture_option;
            this.tsOptionCaptureEx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOptionCaptureEx.Name = "tsOptionCaptureEx";
            this.tsOptionCaptureEx.Size = new System.Drawing.Size(23, 22);
            this.tsOptionCaptureEx.Text = "Capture Options";
            this.tsOptionCaptureEx.Click += new System.EventHandler(this.tsOptionCaptureEx_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(48, 22);
            this.toolStripLabel1.Text = "Camera";
            // 
            // tsCamera
            // 
            this.tsCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCamera.DropDownWidth = 250;
            this.tsCamera.Name = "tsCamera";
            this.tsCamera.Size = new System.Drawing.Size(180, 25);
            this.tsCamera.SelectedIndexChanged += new System.EventHandler(this.tsCamera_SelectedIndexChanged);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(63, 22);
            this.toolStripLabel2.Text = "Resolution";
            // 
            // tsResolution
            // 
            this.tsResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsResolution.DropDownWidth = 130;
            this.tsResolution.Name = "tsResolution";
            this.tsResolution.Size = new System.Drawing.Size(130, 25);
            this.tsResolution.Sorted = true;
            this.tsResolution.SelectedIndexChanged += new System.EventHandler(this.tsResolution_SelectedIndexChanged);
            // 
            // tsTvModeLabel
            // 
            this.tsTvModeLabel.Enabled = false;
            this.tsTvModeLabel.Name = "tsTvModeLabel";
            this.tsTvModeLabel.Size = new System.Drawing.Size(50, 22);
            this.tsTvModeLabel.Text = "TvMode";
            // 
            // tsTvMode
            // 
            this.tsTvMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsTvMode.DropDownWidth = 150;
            this.tsTvMode.Enabled = false;
            this.tsTvMode.Name = "tsTvMode";
            this.tsTvMode.Size = new System.Drawing.Size(80, 25);
            this.tsTvMode.Sorted = true;
            this.tsTvMode.SelectedIndexChanged += new System.EventHandler(this.tsTvMode_SelectedIndexChanged);
            // 
            // tsProperties
            // 
            this.tsProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsProperties.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.gear;
            this.tsProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsProperties.Name = "tsProperties";
            this.tsProperties.Size = new System.Drawing.Size(23, 22);
            this.tsProperties.Text = "Device Properties";
            this.tsProperties.Click += new System.EventHandler(this.tsProperties_Click);
            // 
            // tsWhiteBalance
            // 
            this.tsWhiteBalance.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsWhiteBalance.Enabled = false;
            this.tsWhiteBalance.Image = ((System.Drawing.Image)(resources.GetObject("tsWhiteBalance.Image")));
            this.tsWhiteBalance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsWhiteBalance.Name = "tsWhiteBalance";
            this.tsWhiteBalance.Size = new System.Drawing.Size(38, 22);
            this.tsWhiteBalance.Text = "AWV";
            this.tsWhiteBalance.ToolTipText = "Auto White Valance";
            this.tsWhiteBalance.Click += new System.EventHandler(this.tsWhiteBalance_Click);
            // 
            // tsLocation
            // 
            this.tsLocation.Dock = System.Windows.Forms.DockStyle.None;
            this.tsLocation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsImagePath,
            this.tsFilename});
            this.tsLocation.Location = new System.Drawing.Point(760, 24);
            this.tsLocation.Name = "tsLocation";
            this.tsLocation.Size = new System.Drawing.Size(262, 25);
            this.tsLocation.TabIndex = 5;
            // 
            // tsImagePath
            // 
            this.tsImagePath.AutoSize = false;
            this.tsImagePath.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.folder;
            this.tsImagePath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsImagePath.Name = "tsImagePath";
            this.tsImagePath.Size = new System.Drawing.Size(150, 22);
            this.tsImagePath.Text = "...";
            this.tsImagePath.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsImagePath.Click += new System.EventHandler(this.tsImagePath_Click);
            // 
            // tsFilename
            // 
            this.tsFilename.AutoSize = false;
            this.tsFilename.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.filename;
            this.tsFilename.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsFilename.Name = "tsFilename";
            this.tsFilename.Size = new System.Drawing.Size(100, 22);
            this.tsFilename.Text = "...";
            this.tsFilename.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsFilename.Click += new System.EventHandler(this.tsFilename_Click);
            // 
            // tsMeasure
            // 
            this.tsMeasure.Dock = System.Windows.Forms.DockStyle.None;
            this.tsMeasure.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMeasureNone,
            this.tsSelectObject,
            this.tsEditObject,
            this.toolStripSeparator8,
            this.tsMeasurePoint,
            this.tsMeasureDistance,
            this.tsMeasureDistanceH,
            this.tsMeasureDistanceV,
            this.tsMeasureAngle,
            this.toolStripSeparator9,
            this.tsMeasureTriangle,
            this.tsMeasureRectangle,
            this.tsMeasureCircle,
            this.tsMeasureCircle3P,
            this.tsMeasurePolygon,
            this.toolStripSeparator7,
            this.tsOptionCalibration,
            this.toolStripSeparator4,
            this.tsGuideLineNone,
            this.tsGuideLineCross,
            this.tsGuideLineGrid,
            this.tsGuideLineCircluar,
            this.tsGuideLineColor,
            this.toolStripSeparator5,
            this.toolStripLabel18,
            this.tsRulerType,
            this.tsRulerSize,
            this.toolStripSeparator3,
            this.toolStripLabel19,
            this.tsUnitset});
            this.tsMeasure.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMeasure.Location = new System.Drawing.Point(433, 49);
            this.tsMeasure.Name = "tsMeasure";
            this.tsMeasure.Size = new System.Drawing.Size(795, 25);
            this.tsMeasure.TabIndex = 2;
            this.tsMeasure.Text = "toolStrip4";
            // 
            // tsMeasureNone
            // 
            this.tsMeasureNone.Checked = true;
            this.tsMeasureNone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsMeasureNone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMeasureNone.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.showonly;
            this.tsMeasureNone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMeasureNone.Name = "tsMeasureNone";
            this.tsMeasureNone.Size = new System.Drawing.Size(23, 22);
            this.tsMeasureNone.Text = "None";
            this.tsMeasureNone.Click += new System.EventHandler(this.tsMeasureNone_Click);
            // 
            // tsMeasurePoint
            // 
            this.tsMeasurePoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMeasurePoint.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.point;
            this.tsMeasurePoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMeasurePoint.Name = "tsMeasurePoint";
            this.tsMeasurePoint.Size = new System.Drawing.Size(23, 22);
            this.tsMeasurePoint.Text = "Point";
            this.tsMeasurePoint.Click += new System.EventHandler(this.tsMeasurePoint_Click);
            // 
            // tsMeasureDistance
            // 
            this.tsMeasureDistance.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMeasureDistance.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.distance;
            this.tsMeasureDistance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMeasureDistance.Name = "tsMeasureDistance";
            this.tsMeasureDistance.Size = new System.Drawing.Size(23, 22);
            this.tsMeasureDistance.Text = "Distance";
            this.tsMeasureDistance.Click += new System.EventHandler(this.tsMeasureDistance_Click);
            // 
            // tsMeasureDistanceH
            // 
            this.tsMeasureDistanceH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMeasureDistanceH.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.distanceH;
            this.tsMeasureDistanceH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMeasureDistanceH.Name = "tsMeasureDistanceH";
            this.tsMeasureDistanceH.Size = new System.Drawing.Size(23, 22);
            this.tsMeasureDistanceH.Text = "Horizontal Distance";
            this.tsMeasureDistanceH.Click += new System.EventHandler(this.tsMeasureDistanceH_Click);
            // 
            // tsMeasureDistanceV
            // 
            this.tsMeasureDistanceV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMeasureDistanceV.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.distanceV;
            this.tsMeasureDistanceV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMeasureDistanceV.Name = "tsMeasureDistanceV";
            this.tsMeasureDistanceV.Size = new System.Drawing.Size(23, 22);
            this.tsMeasureDistanceV.Text = "Vertical Distance";
            this.tsMeasureDistanceV.Click += new System.EventHandler(this.tsMeasureDistanceV_Click);
            // 
            // tsMeasureAngle
            // 
            this.tsMeasureAngle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMeasureAngle.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.angle;
            this.tsMeasureAngle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMeasureAngle.Name = "tsMeasureAngle";
            this.tsMeasureAngle.Size = new System.Drawing.Size(23, 22);
            this.tsMeasureAngle.Text = "Angle";
            this.tsMeasureAngle.Click += new System.EventHandler(this.tsMeasureAngle_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // tsMeasureTriangle
            // 
            this.tsMeasureTriangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMeasureTriangle.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.triangle;
            this.tsMeasureTriangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMeasureTriangle.Name = "tsMeasureTriangle";
            this.tsMeasureTriangle.Size = new System.Drawing.Size(23, 22);
            this.tsMeasureTriangle.Text = "Triangle";
            this.tsMeasureTriangle.Click += new System.EventHandler(this.tsMeasureTriangle_Click);
            // 
            // tsMeasureRectangle
            // 
            this.tsMeasureRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMeasureRectangle.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.rect;
            this.tsMeasureRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMeasureRectangle.Name = "tsMeasureRectangle";
            this.tsMeasureRectangle.Size = new System.Drawing.Size(23, 22);
            this.tsMeasureRectangle.Text = "Rectangle";
            this.tsMeasureRectangle.Click += new System.EventHandler(this.tsMeasureRectangle_Click);
            // 
            // tsMeasureCircle
            // 
            this.tsMeasureCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMeasureCircle.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.circle;
            this.tsMeasureCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMeasureCircle.Name = "tsMeasureCircle";
            this.tsMeasureCircle.Size = new System.Drawing.Size(23, 22);
            this.tsMeasureCircle.Text = "Circle (2 Points)";
            this.tsMeasureCircle.Click += new System.EventHandler(this.tsMeasureCircle_Click);
            // 
            // tsMeasureCircle3P
            // 
            this.tsMeasureCircle3P.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMeasureCircle3P.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.circle3d;
            this.tsMeasureCircle3P.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMeasureCircle3P.Name = "tsMeasureCircle3P";
            this.tsMeasureCircle3P.Size = new System.Drawing.Size(23, 22);
            this.tsMeasureCircle3P.Text = "Circle (3 Points)";
            this.tsMeasureCircle3P.Click += new System.EventHandler(this.tsMeasureCircle3P_Click);
            // 
            // tsMeasurePolygon
            // 
            this.tsMeasurePolygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsMeasurePolygon.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.poly;
            this.tsMeasurePolygon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMeasurePolygon.Name = "tsMeasurePolygon";
            this.tsMeasurePolygon.Size = new System.Drawing.Size(23, 22);
            this.tsMeasurePolygon.Text = "Polygon";
            this.tsMeasurePolygon.Click += new System.EventHandler(this.tsMeasurePolygon_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsOptionCalibration
            // 
            this.tsOptionCalibration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOptionCalibration.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.calibration;
            this.tsOptionCalibration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOptionCalibration.Name = "tsOptionCalibration";
            this.tsOptionCalibration.Size = new System.Drawing.Size(23, 22);
            this.tsOptionCalibration.Text = "Calibration";
            this.tsOptionCalibration.Click += new System.EventHandler(this.tsOptionCalibration_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsGuideLineNone
            // 
            this.tsGuideLineNone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsGuideLineNone.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.none;
            this.tsGuideLineNone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsGuideLineNone.Name = "tsGuideLineNone";
            this.tsGuideLineNone.Size = new System.Drawing.Size(23, 22);
            this.tsGuideLineNone.Text = "None";
            this.tsGuideLineNone.Click += new System.EventHandler(this.tsGuideLineNone_Click);
            // 
            // tsGuideLineCross
            // 
            this.tsGuideLineCross.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsGuideLineCross.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.gridline;
            this.tsGuideLineCross.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsGuideLineCross.Name = "tsGuideLineCross";
            this.tsGuideLineCross.Size = new System.Drawing.Size(23, 22);
            this.tsGuideLineCross.Text = "CenterLine";
            this.tsGuideLineCross.Click += new System.EventHandler(this.tsGuideLineCross_Click);
            // 
            // tsGuideLineGrid
            // 
            this.tsGuideLineGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsGuideLineGrid.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.grid;
            this.tsGuideLineGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsGuideLineGrid.Name = "tsGuideLineGrid";
            this.tsGuideLineGrid.Size = new System.Drawing.Size(23, 22);
            this.tsGuideLineGrid.Text = "Grid Line";
            this.tsGuideLineGrid.Click += new System.EventHandler(this.tsGuideLineGrid_Click);
            // 
            // tsGuideLineCircluar
            // 
            this.tsGuideLineCircluar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsGuideLineCircluar.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.circular;
            this.tsGuideLineCircluar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsGuideLineCircluar.Name = "tsGuideLineCircluar";
            this.tsGuideLineCircluar.Size = new System.Drawing.Size(23, 22);
            this.tsGuideLineCircluar.Text = "Circular Line";
            this.tsGuideLineCircluar.Click += new System.EventHandler(this.tsGuideLineCircular_Click);
            // 
            // tsGuideLineColor
            // 
            this.tsGuideLineColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsGuideLineColor.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.guideoption;
            this.tsGuideLineColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsGuideLineColor.Name = "tsGuideLineColor";
            this.tsGuideLineColor.Size = new System.Drawing.Size(23, 22);
            this.tsGuideLineColor.Text = "Guideline Color";
            this.tsGuideLineColor.Click += new System.EventHandler(this.tsGuideLineColor_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel18
            // 
            this.toolStripLabel18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabel18.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.rulerposition;
            this.toolStripLabel18.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLabel18.Name = "toolStripLabel18";
            this.toolStripLabel18.Size = new System.Drawing.Size(16, 22);
            this.toolStripLabel18.Text = "Ruler Position";
            // 
            // tsRulerType
            // 
            this.tsRulerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsRulerType.Items.AddRange(new object[] {
            "None",
            "Left/Top",
            "Left/Bottom",
            "Right/Top",
            "Right/Bottom"});
            this.tsRulerType.Name = "tsRulerType";
            this.tsRulerType.Size = new System.Drawing.Size(121, 25);
            this.tsRulerType.SelectedIndexChanged += new System.EventHandler(this.tsRulerType_SelectedIndexChanged);
            // 
            // tsRulerSize
            // 
            this.tsRulerSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRulerSize.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.rulersize;
            this.tsRulerSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRulerSize.Name = "tsRulerSize";
            this.tsRulerSize.Size = new System.Drawing.Size(23, 22);
            this.tsRulerSize.Text = "Set Ruler Size";
            this.tsRulerSize.Click += new System.EventHandler(this.tsRulerSize_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel19
            // 
            this.toolStripLabel19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripLabel19.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.preset;
            this.toolStripLabel19.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLabel19.Name = "toolStripLabel19";
            this.toolStripLabel19.Size = new System.Drawing.Size(16, 22);
            this.toolStripLabel19.Text = "Preset";
            // 
            // tsUnitset
            // 
            this.tsUnitset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsUnitset.Name = "tsUnitset";
            this.tsUnitset.Size = new System.Drawing.Size(121, 25);
            this.tsUnitset.SelectedIndexChanged += new System.EventHandler(this.tsUnitset_SelectedIndexChanged);
            // 
            // tsSelectObject
            // 
            this.tsSelectObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSelectObject.Image = ((System.Drawing.Image)(resources.GetObject("tsSelectObject.Image")));
            this.tsSelectObject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSelectObject.Name = "tsSelectObject";
            this.tsSelectObject.Size = new System.Drawing.Size(23, 22);
            this.tsSelectObject.Text = "Select Object";
            // 
            // tsEditObject
            // 
            this.tsEditObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsEditObject.Image = ((System.Drawing.Image)(resources.GetObject("tsEditObject.Image")));
            this.tsEditObject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEditObject.Name = "tsEditObject";
            this.tsEditObject.Size = new System.Drawing.Size(23, 22);
            this.tsEditObject.Text = "Edit Object";
            // 
            // tsStandard
            // 
            this.tsStandard.Dock = System.Windows.Forms.DockStyle.None;
            this.tsStandard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsFileOpenImage,
            this.tsFileSaveDocument,
            this.tsSaveAs,
            this.toolStripSeparator11,
            this.tsPrint,
            this.tsPageSetting,
            this.tssep1,
            this.tsViewMeasureSheet,
            this.tsViewThumbnail,
            this.tsViewLastCapture,
            this.tsViewImageEffect,
            this.tsViewInformations,
            this.tsViewWorkspace,
            this.toolStripSeparator1,
            this.toolStripLabel3,
            this.tsZoom,
            this.toolStripSeparator6,
            this.tsFullScreen});
            this.tsStandard.Location = new System.Drawing.Point(3, 49);
            this.tsStandard.Name = "tsStandard";
            this.tsStandard.Size = new System.Drawing.Size(430, 25);
            this.tsStandard.TabIndex = 1;
            this.tsStandard.Text = "toolStrip1";
            // 
            // tsFileOpenImage
            // 
            this.tsFileOpenImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsFileOpenImage.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.openDocument;
            this.tsFileOpenImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsFileOpenImage.Name = "tsFileOpenImage";
            this.tsFileOpenImage.Size = new System.Drawing.Size(23, 22);
            this.tsFileOpenImage.Text = "Open Document";
            this.tsFileOpenImage.Click += new System.EventHandler(this.tsFileOpenImage_Click);
            // 
            // tsFileSaveDocument
            // 
            this.tsFileSaveDocument.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsFileSaveDocument.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.saveDocument;
            this.tsFileSaveDocument.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsFileSaveDocument.Name = "tsFileSaveDocument";
            this.tsFileSaveDocument.Size = new System.Drawing.Size(23, 22);
            this.tsFileSaveDocument.Text = "Save Document";
            this.tsFileSaveDocument.Click += new System.EventHandler(this.tsFileSaveDocument_Click);
            // 
            // tsSaveAs
            // 
            this.tsSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSaveAs.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.saveas;
            this.tsSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSaveAs.Name = "tsSaveAs";
            this.tsSaveAs.Size = new System.Drawing.Size(23, 22);
            this.tsSaveAs.Text = "Save As...";
            this.tsSaveAs.ToolTipText = "Save Document As...";
            this.tsSaveAs.Click += new System.EventHandler(this.tsSaveAs_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tsPrint
            // 
            this.tsPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPrint.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.printer;
            this.tsPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPrint.Name = "tsPrint";
            this.tsPrint.Size = new System.Drawing.Size(23, 22);
            this.tsPrint.Text = "Print...";
            this.tsPrint.Click += new System.EventHandler(this.tsPrint_Click);
            // 
            // tsPageSetting
            // 
            this.tsPageSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPageSetting.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.pagesetup;
            this.tsPageSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPageSetting.Name = "tsPageSetting";
            this.tsPageSetting.Size = new System.Drawing.Size(23, 22);
            this.tsPageSetting.Text = "Page Setup...";
            this.tsPageSetting.Click += new System.EventHandler(this.tsPageSetting_Click);
            // 
            // tssep1
            // 
            this.tssep1.Name = "tssep1";
            this.tssep1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsViewMeasureSheet
            // 
            this.tsViewMeasureSheet.Checked = true;
            this.tsViewMeasureSheet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsViewMeasureSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsViewMeasureSheet.Image = ((System.Drawing.Image)(resources.GetObject("tsViewMeasureSheet.Image")));
            this.tsViewMeasureSheet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsViewMeasureSheet.Name = "tsViewMeasureSheet";
            this.tsViewMeasureSheet.Size = new System.Drawing.Size(23, 22);
            this.tsViewMeasureSheet.Text = "Measure Sheet";
            this.tsViewMeasureSheet.Click += new System.EventHandler(this.tsMeasureSheet_Click);
            // 
            // tsViewThumbnail
            // 
            this.tsViewThumbnail.Checked = true;
            this.tsViewThumbnail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsViewThumbnail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsViewThumbnail.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.thumbnail;
            this.tsViewThumbnail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsViewThumbnail.Name = "tsViewThumbnail";
            this.tsViewThumbnail.Size = new System.Drawing.Size(23, 22);
            this.tsViewThumbnail.Text = "Thumbnails";
            this.tsViewThumbnail.Click += new System.EventHandler(this.tsThumbnail_Click);
            // 
            // tsViewLastCapture
            // 
            this.tsViewLastCapture.Checked = true;
            this.tsViewLastCapture.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsViewLastCapture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsViewLastCapture.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.lastcapture;
            this.tsViewLastCapture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsViewLastCapture.Name = "tsViewLastCapture";
            this.tsViewLastCapture.Size = new System.Drawing.Size(23, 22);
            this.tsViewLastCapture.Text = "Last Capture";
            this.tsViewLastCapture.Click += new System.EventHandler(this.tsLastCapture_Click);
            // 
            // tsViewImageEffect
            // 
            this.tsViewImageEffect.Checked = true;
            this.tsViewImageEffect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsViewImageEffect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsViewImageEffect.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.imageeffect;
            this.tsViewImageEffect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsViewImageEffect.Name = "tsViewImageEffect";
            this.tsViewImageEffect.Size = new System.Drawing.Size(23, 22);
            this.tsViewImageEffect.Text = "Image Enhancement";
            this.tsViewImageEffect.Click += new System.EventHandler(this.tsImageEffect_Click);
            // 
            // tsViewInformations
            // 
            this.tsViewInformations.Checked = true;
            this.tsViewInformations.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsViewInformations.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsViewInformations.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.informations;
            this.tsViewInformations.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsViewInformations.Name = "tsViewInformations";
            this.tsViewInformations.Size = new System.Drawing.Size(23, 22);
            this.tsViewInformations.Text = "Informations";
            this.tsViewInformations.Click += new System.EventHandler(this.tsInformations_Click);
            // 
            // tsViewWorkspace
            // 
            this.tsViewWorkspace.Checked = true;
            this.tsViewWorkspace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsViewWorkspace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsViewWorkspace.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.workspace;
            this.tsViewWorkspace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsViewWorkspace.Name = "tsViewWorkspace";
            this.tsViewWorkspace.Size = new System.Drawing.Size(23, 22);
            this.tsViewWorkspace.Text = "Workspace";
            this.tsViewWorkspace.ToolTipText = "Working Folder";
            this.tsViewWorkspace.Visible = false;
            this.tsViewWorkspace.Click += new System.EventHandler(this.tsWorkspace_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(39, 22);
            this.toolStripLabel3.Text = "Zoom";
            // 
            // tsZoom
            // 
            this.tsZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsZoom.DropDownWidth = 75;
            this.tsZoom.Items.AddRange(new object[] {
            "25%",
            "50%",
            "75%",
            "100%",
            "150%",
            "200%",
            "400%",
            "800%",
            "1600%",
            "Fit to Width",
            "Fit to Height"});
            this.tsZoom.Name = "tsZoom";
            this.tsZoom.Size = new System.Drawing.Size(100, 25);
            this.tsZoom.SelectedIndexChanged += new System.EventHandler(this.tsZoom_SelectedIndexChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsFullScreen
            // 
            this.tsFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsFullScreen.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.fullscreen;
            this.tsFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsFullScreen.Name = "tsFullScreen";
            this.tsFullScreen.Size = new System.Drawing.Size(23, 22);
            this.tsFullScreen.Text = "toggle FullScreen";
            this.tsFullScreen.Click += new System.EventHandler(this.tsFullScreen_Click);
            // 
            // cmsToolstrip
            // 
            this.cmsToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLargeToolstrip});
            this.cmsToolstrip.Name = "cmsToolstrip";
            this.cmsToolstrip.Size = new System.Drawing.Size(165, 26);
            // 
            // miLargeToolstrip
            // 
            this.miLargeToolstrip.Name = "miLargeToolstrip";
            this.miLargeToolstrip.Size = new System.Drawing.Size(164, 22);
            this.miLargeToolstrip.Text = "Show Large Icon";
            this.miLargeToolstrip.Click += new System.EventHandler(this.miLargeToolstrip_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMessage,
            this.tsPixelColor,
            this.tsPixelInfo,
            this.tsMeasureType,
            this.tsDepth,
            this.tsMousePosition,
            this.tsAdvCapture,
            this.tsFPS});
            this.statusStrip1.Location = new System.Drawing.Point(0, 635);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1228, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsMessage
            // 
            this.tsMessage.Name = "tsMessage";
            this.tsMessage.Size = new System.Drawing.Size(904, 17);
            this.tsMessage.Spring = true;
            this.tsMessage.Text = "Ready";
            this.tsMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsPixelColor
            // 
            this.tsPixelColor.AutoSize = false;
            this.tsPixelColor.Name = "tsPixelColor";
            this.tsPixelColor.Size = new System.Drawing.Size(17, 17);
            // 
            // tsPixelInfo
            // 
            this.tsPixelInfo.Name = "tsPixelInfo";
            this.tsPixelInfo.Size = new System.Drawing.Size(0, 17);
            // 
            // tsMeasureType
            // 
            this.tsMeasureType.AutoSize = false;
            this.tsMeasureType.Image = global::com.calnodex.AdvRtMonitor.Properties.Resources.showonly;
            this.tsMeasureType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMeasureType.Name = "tsMeasureType";
            this.tsMeasureType.Size = new System.Drawing.Size(32, 17);
            // 
            // tsDepth
            // 
            this.tsDepth.AutoSize = false;
            this.tsDepth.Name = "tsDepth";
            // Mono's wider default font wraps "Depth : offline" out of 100 px, so the label shows only "Depth :".
            this.tsDepth.Size = new System.Drawing.Size(System.Type.GetType("Mono.Runtime") == null ? 100 : 130, 17);
            this.tsDepth.Text = "Depth : Off";
            this.tsDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsMousePosition
            // 
            this.tsMousePosition.AutoSize = false;
            this.tsMousePosition.Name = "tsMousePosition";
            this.tsMousePosition.Size = new System.Drawing.Size(100, 17);
            this.tsMousePosition.Text = "0, 0";
            // 
            // tsAdvCapture
            // 
            this.tsAdvCapture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAdvCapture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAdvCapture.Name = "tsAdvCapture";
            this.tsAdvCapture.Size = new System.Drawing.Size(0, 17);
            // 
            // tsFPS
            // 
            this.tsFPS.AutoSize = false;
            this.tsFPS.Name = "tsFPS";
            this.tsFPS.Size = new System.Drawing.Size(60, 17);
            // 
            // fntdlg
            // 
            this.fntdlg.Color = System.Drawing.Color.Blue;
            this.fntdlg.MaxSize = 72;
            this.fntdlg.MinSize = 8;
            this.fntdlg.ShowColor = true;
            // 
            // tmrMouseTracker
            // 
            this.tmrMouseTracker.Enabled = true;
            this.tmrMouseTracker.Interval = 200;
            this.tmrMouseTracker.Tick += new System.EventHandler(this.tmrMouseTracker_Tick);
            // 
            // dockPanel
            // 
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanel.Location = new System.Drawing.Point(0, 74);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(1228, 583);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("굴림", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("굴림", 9F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.InactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanel.Theme = new WeifenLuo.WinFormsUI.Docking.PlainTheme(dockPanelSkin1);
            // 2.x's DockingMdi; Mono shows no MDI document behind the panel, so there the documents dock in it.
            this.dockPanel.DocumentStyle = System.Type.GetType("Mono.Runtime") == null ? WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingMdi : WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanel.TabIndex = 2;
            this.dockPanel.ActiveDocumentChanged += new System.EventHandler(this.dockPanel_ActiveDocumentChanged);
            // 
            // mdiMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1228, 657);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.tspTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "mdiMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mdiMain_FormClosing);
            this.Load += new System.EventHandler(this.mdiMain_Load);
            this.Shown += new System.EventHandler(this.mdiMain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mdiMain_KeyDown);
            this.tspTop.ResumeLayout(false);
            this.tspTop.PerformLayout();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tsDevices.ResumeLayout(false);
            this.tsDevices.PerformLayout();
            this.tsLocation.ResumeLayout(false);
            this.tsLocation.PerformLayout();
            this.tsMeasure.ResumeLayout(false);
            this.tsMeasure.PerformLayout();
            this.tsStandard.ResumeLayout(false);
            this.tsStandard.PerformLayout();
            this.cmsToolstrip.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
