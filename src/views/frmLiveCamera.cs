/*
 * Hosts the live camera view as a dockable document: it creates the camera controller over the
 * picture box, turns left clicks on the image into measurement objects and mirrors each one as a
 * row in the main window's measure sheet. Mouse coordinates are divided by the controller's scaleX
 * and scaleY, so every stored point is in camera pixels, and paneLive's scroll offsets are mapped
 * back the same way through ViewRectangle. Alongside the camera it runs an image writer and a
 * serial depth monitor; their events are marshalled to the UI thread before they touch the status
 * bar or the shared configuration. Most public commands first check isStarted, so without a
 * running camera they report to the status bar and do nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.controller;
using WeifenLuo.WinFormsUI.Docking;
using com.calnodex.AdvRtMonitor.model;
using com.calnodex.AdvRtMonitor.Properties;
using com.calnodex.AdvRtMonitor.views.dialogs;

namespace com.calnodex.AdvRtMonitor.views
{
    /// <summary>
    /// 라이브 카메라 뷰 화면
    /// </summary>
    public partial class frmLiveCamera : DockContent, IDocument
    {
        /// <summary>
        /// 영상을 끌어갈때 세로축 최소 텀
        /// </summary>
        private const int MIN_VERTICAL = 100;
        /// <summary>
        /// 영상을 끌어갈때 가로축 최소 텀
        /// </summary>
        private const int MIN_HORIZONTAL = 100;

        /// <summary>
        /// TIS Imaging Source Video Capture module
        /// </summary>
        public CameraController CameraController { get; set; }

        /// <summary>
        /// Modbus controller
        /// </summary>
        private ModbusController modbus;
        /// <summary>
        /// 수심 측정계 on/off  및 방향 그리기
        /// </summary>
        internal ModbusController DepthMonitor
        {
            // Exposes the same instance held in modbus, which is null until startDepthMonitor
            // creates one and null again after stopDepthMonitor.
            get { return modbus; }
        }

        /// <summary>
        /// 이미지 파일에 효과를 입혀서 저장하는 모듈
        /// </summary>
        private ImageWriter imageWriter;

        /// <summary>
        /// 감시 중인지 여부
        /// </summary>
        public bool isStarted
        {
            // True only when a controller exists and reports itself started. With no camera device
            // CameraController stays null, so this is the gate most commands check before touching
            // the controller.
            get { return CameraController != null && CameraController.isStarted; }
        }
        public bool isDepthMonitorStarted
        {
            // Null-checked like isStarted, because modbus is created only when a depth monitor and
            // a serial port are configured.
            get { return modbus != null && modbus.isStarted; }
        }
        /// <summary>
        /// Set true when ExportNow is handed a file name, and set back to false when the writer
        /// reports an Export completion that carries an image.
        /// </summary>
        private bool export = false;

        /// <summary>
        /// 수심 : 적정 값INT
        /// </summary>
        public double Depth {
            get {
                // While the monitor is off this reports 0 rather than the last stored reading,
                // which stays in Configurations.
                if (isDepthMonitorStarted)
                    return Configurations.GetInstance().Depth;
                else
                    return 0;
            }
        }

        /// <summary>
        /// 설정 정보
        /// </summary>
        private Configurations config;

        /// <summary>
        /// Kept after showCalibration so that UpdateCalibration can pass the measured pixel
        /// distance to the same dialog; it stays null until calibration is first opened in this
        /// view.
        /// </summary>
        private frmCalibration fCalibration;

        /// <summary>
        /// 확대 축소 크기
        /// 0 : 50%
        /// 1 : 70.7%
        /// 2 :  86.6%
        /// 3 : 100.0%
        /// 4 : 122.4%
        /// 5 : 141.4%
        /// 6 : 200.0%
        /// 7 : 282.8%
        /// 8 : 400.0%
        /// 9 : Fit to Width
        /// 10 : Fit to Height
        /// </summary>
        private int scaleIndex = Configurations.DEFAULT_ZOOM;

        /// <summary>
        /// 감시 화면에서 Capture One 기능 실행중인지
        /// </summary>
        private bool startedCaptureEx = false;

        /// <summary>
        /// 화면의 중심 이동을 할 기준을 구하는 시간 (Live 화면에서 그림이 밖인 상태에서 Measuring을 할때만 적용)
        /// </summary>
        private DateTime autoTrackingTime = DateTime.Now;

        /// <summary>
        /// View Mode
        /// </summary>
        private ViewModes viewMode = ViewModes.None;

        /// <summary>
        /// 속성
        /// </summary>
        private ImageFilterProperties filters = new ImageFilterProperties();

        /// <summary>
        /// 화면에 표시하기 위한 속성
        /// </summary>
        public ImageFilterProperties Filters
        {
            get { return filters; }
            set { filters = value; }
        }

        /// <summary>
        /// 구경 번호
        /// </summary>
        public int CurrentPresetIndex
        {
            get { return config.CurrentPresetIndex; }
            set
            {
                // The index is stored before the ruler is rebuilt and the measure sheet
                // recalculated, so both of those steps run after the preset choice has changed.
                config.CurrentPresetIndex = value;
                this.CameraController.InitRuler();
                Program.AppMain.viewMeasureSheet.ReCalculateAllObjects();
            }
        }
        #region 측정 관련
        /// <summary>
        /// 측정 중인지 관리
        /// </summary>
        public bool onMeasuring
        {
            // Reports false without a running camera, so callers never reach the controller
            // through this getter while monitoring is stopped.
            get { if (!isStarted) { return false; } return this.CameraController.onMeasuring; }
            // Writes are dropped unless the camera is started, which keeps the controller's
            // measuring flag unchanged while monitoring is stopped.
            set { if (CameraController.isStarted) { CameraController.onMeasuring = value; } }
        }

        /// <summary>
        /// 현재 보는 영역을 고려해서 화면의 rectangle 정보를 계산하는 함수.
        /// </summary>
        public Rectangle ViewRectangle
        {
            get
            {
                // Returns the part of the camera frame that is visible now, in camera pixels.
                // AutoScrollPosition is negative once scrolled, so its negation divided by the
                // scale gives the left or top edge. The pane size less the shown scrollbar,
                // divided by the scale, gives the width or height. Example: scaleX 2,
                // AutoScrollPosition.X -200, pane width 662 and a 17-pixel vertical bar give X =
                // 100 and width (662-17)/2 = 322.
                if (isStarted)
                {
                    // With no scrollbar the whole frame fits, so the full camera size is returned
                    // at scale 1.
                    if (!paneLive.VerticalScroll.Visible && !paneLive.HorizontalScroll.Visible)
                    {
                        return new Rectangle(0, 0, CameraController.cameraWidth, CameraController.cameraHeight);
                    }
                    else if (paneLive.VerticalScroll.Visible && !paneLive.HorizontalScroll.Visible)
                    {
                        // Only the vertical bar is shown: full width, with top and height taken
                        // from the vertical offset and the pane height.
                        return new Rectangle(0, (int)(-paneLive.AutoScrollPosition.Y / CameraController.scaleY), CameraController.cameraWidth, (int)((paneLive.Height - SystemInformation.HorizontalScrollBarHeight) / CameraController.scaleY));
                    }
                    else if (!paneLive.VerticalScroll.Visible && paneLive.HorizontalScroll.Visible)
                    {
                        // Only the horizontal bar is shown: full height, with left and width taken
                        // from the horizontal offset and the pane width.
                        return new Rectangle((int)(-paneLive.AutoScrollPosition.X / CameraController.scaleX), 0, (int)((paneLive.Width - SystemInformation.VerticalScrollBarWidth) / CameraController.scaleX), CameraController.cameraHeight);

                    }
                    else
                    {
                        // Both bars are shown: both offsets and both reduced extents apply.
                        return new Rectangle((int)(-paneLive.AutoScrollPosition.X / CameraController.scaleX), (int)(-paneLive.AutoScrollPosition.Y / CameraController.scaleY), (int)((paneLive.Width - SystemInformation.VerticalScrollBarWidth) / CameraController.scaleX), (int)((paneLive.Height - SystemInformation.HorizontalScrollBarHeight) / CameraController.scaleY));
                    }
                }
                // Empty while stopped, so Contains on it is false for every point.
                return Rectangle.Empty;
            }
        }

        /// <summary>
        /// 카메라에서 받은 원본 영상 size
        /// </summary>
        public Rectangle ImageRectangle
        {
            get
            {
                // Empty while stopped; otherwise the full frame at the origin, independent of zoom
                // or scrolling.
                if (!isStarted) return Rectangle.Empty;
                return new Rectangle(0, 0, CameraController.cameraWidth, CameraController.cameraHeight);
            }
        }

        /// <summary>
        /// 측정에 사용되는 호출
        /// </summary>
        public Preset Preset
        {
            // Reads the preset list at the configured index on every access, so a change to
            // CurrentPresetIndex applies to the next measurement.
            get { return config.Presets[config.CurrentPresetIndex]; }
        }

        /// <summary>
        /// 화면에 추가된 객체 리스트
        /// </summary>
        public List<MObject> Objects
        {
            // Null without a controller, unlike ViewRectangle and ImageRectangle, which return
            // Empty.
            get { if (CameraController == null) return null; return CameraController.MeasuringObjects; }
        }

        /// <summary>
        /// 측정중인 객체
        /// </summary>
        public MObject CurrentObject
        {
            // The controller's working object: picCam_MouseDown collects clicked points in it and
            // builds finished objects from them.
            get { if (CameraController == null) return null; return CameraController.CurrentMObject; }
        }
        #endregion

        #region constructor
        public frmLiveCamera()
        {
            // config is fetched first because later steps here, such as initToolbars, read from
            // it.
            config = Configurations.GetInstance();
            InitializeComponent();

            // The dialog starts with only the document filter; each save or export method sets its
            // own filter again before it shows the dialog.
            sfd.Filter = "NORRORIX-ARM Documents|*.arm";

            picCam.Location = new Point(0, 0);
            // The overlay panel is hidden from the start, and the picture box is placed at the
            // pane's origin.
            paneOverlay.Visible = false;
            // A new view starts with no measurement objects, so the shared measure sheet is
            // emptied; initDocument refills it when the view is activated.
            Program.AppMain.viewMeasureSheet.Clear();

            // Toolbars 
            initToolbars();
        }
        #endregion

        #region Form event

        /// <summary>
        /// Form 라이브 카메라 로딜시
        /// </summary>
        private void frmLiveCamera_Load(object sender, EventArgs e)
        {
            // Mono raises Load again when the handle is made anew (Reset Layout takes the view out of the panel and
            // back); a second writer thread there outlived the form and kept the program running.
            if (imageWriter != null) return;
            // The depth monitor and the image writer start before the camera controller, so the
            // controller is constructed with a running writer rather than a null one.
            startDepthMonitor();
            startImageWriter();
            var devices = CameraController.GetSupportedCameraDevices();
            // When no device is listed, CameraController stays null, isStarted stays false and
            // monitoring commands report that they need a running camera.
            if ((devices != null) && (devices.Count > 0))
            {
                // The controller draws into picCam and receives the writer and the filters
                // instance held at this moment.
                CameraController = new CameraController(picCam, imageWriter, filters);
            }
        }
        /// <summary>
        /// Form 라이브 카메라 Activated 일때
        /// </summary>
        private void frmLiveCamera_Activated(object sender, EventArgs e)
        {
            // Only the main window's active document refreshes the shared toolbars and the measure
            // sheet, so activating a view that isn't the active document changes nothing.
            if (Program.AppMain.ActiveDocument == this)
            {
                // Toolbars are reset first, which also sets the measuring type to None in the main
                // window; then the sheet is rebuilt from this view's objects.
                initToolbars();
                initDocument();
                if (isStarted)
                {
                    // The ruler is rebuilt only with a running camera, since the controller may be
                    // null otherwise.
                    CameraController.InitRuler();
                }
            }
        }

        /// <summary>
        /// Form 라이브 카메라가 Deactivated 일때
        /// </summary>
        private void frmLiveCamera_Deactivate(object sender, EventArgs e)
        {
            // On losing focus a half-drawn object is abandoned: its tool is set back to None and
            // its collected points are dropped, so later clicks do not finish it.
            if (CameraController != null && CameraController.CurrentMObject != null &&
                CameraController.CurrentMObject.ObjectType != MeasuringObjectTypes.None)
            {
                this.CameraController.CurrentMObject.ObjectType = MeasuringObjectTypes.None;
                this.CameraController.CurrentMObject.Points.Clear();
            }
        }

        /// <summary>
        /// Form 라이브 카메라가 Close될때
        /// </summary>
        private void frmLiveCamera_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both background parts are stopped when the form closes; each stop method also
            // handles a part that never started.
            stopDepthMonitor();
            stopImageWriter();
        }

        #endregion

        #region Depth Monitor Process

        public void StartDepthMonitor()
        {
            // Public wrappers let the main window start or stop the depth monitor on demand.
            startDepthMonitor();
        }
        public void StopDepthMonitor()
        {
            stopDepthMonitor();
        }
        private void startDepthMonitor()
        {
            Configurations config = Configurations.GetInstance();
            // A monitor is created only when one is configured, a serial port name is set and none
            // exists yet; repeated calls while one exists do nothing.
            if (config.HasDepthMonitor && !String.IsNullOrEmpty(config.SerialPort) && modbus == null)
            {
                modbus = new ModbusController();
                // Handlers are attached before Start, so events raised once the port is opened
                // reach this form.
                modbus.DeviceStatusUpdated += new ModbusController.DeviceStatusEventHandler(modbus_DeviceStatusUpdated);
                modbus.DeviceDataUpdated += new ModbusController.DataUpdatedEventHandler(modbus_DeviceDataUpdated);
                if (!modbus.isStarted)
                {
                    // Parity and StopBits are parsed case-insensitively from their configured
                    // names; Enum.Parse throws when a name matches no member, and the exception
                    // goes to the caller.
                    ModbusController.PortInfo port = new ModbusController.PortInfo(config.SerialDeviceId, config.SerialPort, config.SerialBaud, (Parity)Enum.Parse(typeof(Parity), config.SerialParity, true), config.SerialDataBits, (StopBits)Enum.Parse(typeof(StopBits), config.SerialStopBits, true), 200);
                    modbus.Start(port);
                }
            }
        }

        private void stopDepthMonitor()
        {
            // Handlers are detached only from a running monitor; either way the field is cleared
            // below, so the next startDepthMonitor creates a fresh one.
            if (modbus != null && modbus.isStarted)
            {
                modbus.Stop();
                modbus.DeviceStatusUpdated -= modbus_DeviceStatusUpdated;
                modbus.DeviceDataUpdated -= modbus_DeviceDataUpdated;
            }
            modbus = null;
            // The status bar shows the monitor as off after every call, even when none was
            // running.
            Program.AppMain.UpdateDepth(String.Format("Depth : Off"));
        }

        /// <summary>
        /// 수심측정기 연결 상태
        /// </summary>
        private void modbus_DeviceStatusUpdated(bool online)
        {
            // Serial events arrive off the UI thread; Invoke re-enters this method on the UI
            // thread and waits for it, so the status bar and the stored depth are only touched
            // there.
            if (InvokeRequired)
            {
                Invoke(new ModbusController.DeviceStatusEventHandler(modbus_DeviceStatusUpdated), new object[] { online });
                return;
            }

            // A connect or disconnect resets the stored depth to 0 until the next reading arrives.
            Configurations.GetInstance().Depth = 0;
            Program.AppMain.UpdateDepth(String.Format("Depth : {0}", (online) ? "online" : "offline"));
        }
        /// <summary>
        /// 수심측정기 연결 후 값을 수정한다.
        /// </summary>
        private void modbus_DeviceDataUpdated(double value)
        {
            // Same marshalling as the status handler.
            if (InvokeRequired)
            {
                Invoke(new ModbusController.DataUpdatedEventHandler(modbus_DeviceDataUpdated), new object[] { value });
                return;
            }

            // The reading is stored globally, where the Depth property and the overlay drawn in
            // ExportExcel read it. It is shown with one decimal and thousands separators, e.g.
            // 1234.56 becomes 1,234.6.
            Configurations.GetInstance().Depth = value;
            Program.AppMain.UpdateDepth(String.Format("Depth : {0}", value.ToString("#,##0.0")));
        }
        #endregion

        #region Image Writer Process

        /// <summary>
        /// 파일에 특수효과 입혀서 저장해주는 모듈 시작
        /// </summary>
        private void startImageWriter()
        {
            // A new writer replaces any previous one; the handler is attached before Start, so the
            // completion of the first job reaches this form.
            imageWriter = new ImageWriter();
            if (!imageWriter.isStarted)
            {
                imageWriter.WriteCompleted += new ImageWriter.ImageWriteCompleted(imageWriter_WriteCompleted);
                imageWriter.Start();
            }
        }

        /// <summary>
        /// 파일에 특수효과 입혀서 저장해주는 모듈 종료
        /// </summary>
        private void stopImageWriter()
        {
            // The handler is detached before Stop, so a completion raised during shutdown is not
            // handled here. The field is nulled regardless, which lets frmLiveCamera_Load start a
            // new writer if it runs again.
            if (imageWriter != null && imageWriter.isStarted)
            {
                imageWriter.WriteCompleted -= imageWriter_WriteCompleted;
                imageWriter.Stop();
            }
            imageWriter = null;
            Program.AppMain.DisplayStatusbar("ImageWriter was closed.");
        }

        /// <summary>
        /// 이미지 파일 저장 종료.
        /// 이함수는 SubThread에 의해 호출되므로
        /// Main UI에서의 실행을 위해 Delegate를 사용함.
        /// </summary>
        private void imageWriter_WriteCompleted(ImageWriteCompletedEventArgs e)
        {
            // The writer's thread raises this event; Invoke runs the body on the UI thread, so
            // thumbnails, views and the cursor are updated there.
            if (InvokeRequired)
            {
                Invoke(new ImageWriter.ImageWriteCompleted(imageWriter_WriteCompleted), new object[] { e });
                return;
            }

            // A failed save or export is shown at once; a failed capture goes to the status bar,
            // so that timed captures don't stack message boxes.
            if (e.Result == ImageWriterResult.SYSTEM_ERROR)
            {
                if (e.WriteMode == ImageWriterConstants.Save || e.WriteMode == ImageWriterConstants.Export)
                    MessageBox.Show(e.Message);
                else
                    Program.AppMain.DisplayStatusbar("Image Capture Failed. " + e.Message);
            }

            // Only a result carrying an image updates the thumbnail list and the mode-specific
            // status; the cursor is reset below in every case.
            if (e.Image != null)
            {
                // Every completed write with an image is added to the thumbnail view by file name,
                // whatever its mode.
                Program.AppMain.viewThumbnail.AddThumbnail(e.Filename);
                switch (e.WriteMode)
                {
                    case ImageWriterConstants.Capture:
                        // The last-capture view gets its own clone of the bitmap, separate from
                        // the image held by the event arguments.
                        Program.AppMain.viewLastCapture.updateImage(e.Filename, (Bitmap)e.Image.Clone());
                        Program.AppMain.DisplayStatusbar("Image Capture Completed. " + Path.GetFileName(e.Filename));
                        break;
                    case ImageWriterConstants.TimedCapture:
                        Program.AppMain.DisplayStatusbar("Image Capture Completed. " + Path.GetFileName(e.Filename));
                        break;
                    case ImageWriterConstants.Export:
                        export = false;
                        Program.AppMain.DisplayStatusbar("Exporting Completed. " + Path.GetFileName(e.Filename));
                        break;
                    case ImageWriterConstants.Save:
                        Program.AppMain.DisplayStatusbar("Docuemnt Save Completed. " + Path.GetFileName(e.Filename));
                        break;
                }
            }
            // Restores the cursor that captureStillImage, SaveDocument and ExportImage set to
            // WaitCursor before they hand work to the writer.
            Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// 데이터가 포함된 문서 파일로 저장
        /// </summary>
        public void saveDocument()
        {
            // Same dialog flow as SaveDocument, but only the document filter is offered, and
            // exceptions from the dialog or the document write are shown in a message box.
            if (!isStarted)
            {
                Program.AppMain.DisplayStatusbar("It's possible only on the Monitoring.");
                return;
            }

            sfd.Title = "Save Document...";
            sfd.FileName = "";
            sfd.Filter = "NORRORIX-ARM Documents|*.arm";
            sfd.InitialDirectory = config.CaptureTargetFolder;
            try
            {
                if (DialogResult.OK == sfd.ShowDialog())
                {
                    captureDocument(sfd.FileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Document를 선택한 파일 이름대로 Image Write를 시킴.
        /// </summary>
        /// <param name="filename">확장자가 포함된 파일번호</param>
        private void captureDocument(String filename)
        {
            // Checked again because SaveDocument also calls this method; the controller then
            // writes the document under the chosen name.
            if (!isStarted)
            {
                Program.AppMain.DisplayStatusbar("It's possible only on the Monitoring.");
                return;
            }
            this.CameraController.DocumentNow(filename);
        }
        /// <summary>
        /// 지정된 화일이름으로 이미지 화일 Write
        /// </summary>
        private void captureStillImage()
        {
            if (!isStarted)
            {
                Program.AppMain.DisplayStatusbar("It's possible only on the Monitoring.");
                return;
            }

            // The wait cursor stays until imageWriter_WriteCompleted resets it.
            Cursor = Cursors.WaitCursor;
            CameraController.CaptureNow(false);
        }

        /// <summary>
        /// 지정된 시간에 Write
        /// </summary>
        private void captureStillImageEx()
        {
            // Toggles timed or continuous capture. On the first call the configured interval in
            // seconds becomes a timer period in milliseconds: a negative interval becomes 1000, 0
            // selects continuous capture, and e.g. 5 gives a 5000 ms timer. The next call turns
            // capture off.
            int tickTime = 0;
            if (!startedCaptureEx)
            {
                startedCaptureEx = true;
                if (!isStarted)
                {
                    Program.AppMain.DisplayStatusbar("It's possible only on the Monitoring.");
                    return;
                }
                if (config.CaptureInterval < 0)
                {
                    tickTime = 1000;
                }
                else if (config.CaptureInterval * 1000 > Int32.MaxValue)
                {
                    tickTime = Int32.MaxValue;
                }
                else
                {
                    tickTime = config.CaptureInterval * 1000;
                }

                // A positive period starts tmrAdvCapture, whose Tick captures once per period; a
                // timer that is already running keeps its interval.
                if (tickTime > 0)
                {
                    if (!tmrAdvCapture.Enabled)
                    {
                        tmrAdvCapture.Interval = tickTime;
                        tmrAdvCapture.Enabled = true;
                    }
                }
                else if (tickTime == 0)
                {
                    // Zero means no timer: the controller is asked to capture continuously until
                    // StopCapture is called.
                    CameraController.CaptureNow(true, true);
                }
            }
            else
            {
                // tickTime is only set in the start branch, so here it is always 0 and StopCapture
                // runs on every toggle-off, whichever kind of capture was started.
                if (tickTime == 0)
                {
                    CameraController.StopCapture();
                }
                if (tmrAdvCapture.Enabled)
                {
                    tmrAdvCapture.Enabled = false;
                }
                startedCaptureEx = false;
            }
            // The main window's toggle state follows startedCaptureEx after either branch.
            Program.AppMain.SetAdvancedCapture(startedCaptureEx);
        }

        /// <summary>
        /// 카메라 속성 대화 상자 표시
        /// </summary>
        private void miDeviceProperties_Click(object sender, EventArgs e)
        {
            // Without a controller there is no device to configure, so only a status message is
            // shown.
            if (CameraController != null)
            {
                CameraController.SetCameraProperty();
            }
            else
            {
                Program.AppMain.DisplayStatusbar("Camera is not initialized.");
            }
        }

        /// <summary>
        /// 설정된 시간에 화면 캡춰
        /// </summary>
        private void tmrAdvCapture_Tick(object sender, EventArgs e)
        {
            // Ticks that arrive while the camera is stopped are skipped; the timer itself keeps
            // running.
            if (isStarted)
            {
                CameraController.CaptureNow(true);
            }
        }

        private void paneLive_Resize(object sender, System.EventArgs e)
        {
            // Only the fit modes recompute the scale on resize; the fixed zoom levels keep their
            // scale and are only recentered.
            if (isStarted)
            {
                float newScale = 1;
                if (scaleIndex == Configurations.ZOOM_FIX_WIDTH)
                {
                    // Fit to width: the scale makes the frame as wide as the pane. If the scaled
                    // height then exceeds the pane, a vertical scrollbar will be shown, so 20
                    // pixels are left for it. Example: a 662x447 pane and a 1280x1024 camera give
                    // 0.517 and a height of 529 over 447, so the scale becomes 642/1280 = 0.5016.
                    newScale = paneLive.Width / (float)CameraController.cameraWidth;
                    if (paneLive.Height < (int)(CameraController.cameraHeight * newScale))
                    {
                        newScale = (paneLive.Width - 20) / (float)CameraController.cameraWidth;
                    }
                    this.CameraController.scaleX = newScale;
                    this.CameraController.scaleY = newScale;
                    // AutoScroll is off while the picture box goes back to the origin and the
                    // camera is stopped and started again with the new scale, and it is turned
                    // back on afterwards.
                    paneLive.AutoScroll = false;
                    picCam.Location = new Point(0, 0);
                    this.CameraController.StopCamera();
                    this.CameraController.StartCamera();
                    paneLive.AutoScroll = true;
                }
                else if (scaleIndex == Configurations.ZOOM_FIX_HEIGHT)
                {
                    // Fit to height mirrors the width case with width and height swapped, leaving
                    // 20 pixels for a horizontal scrollbar.
                    newScale = paneLive.Height / (float)CameraController.cameraHeight;
                    if (paneLive.Width < (int)(CameraController.cameraWidth * newScale))
                    {
                        newScale = (paneLive.Height - 20) / (float)CameraController.cameraHeight;
                    }
                    this.CameraController.scaleX = newScale;
                    this.CameraController.scaleY = newScale;
                    paneLive.AutoScroll = false;
                    picCam.Location = new Point(0, 0);
                    this.CameraController.StopCamera();
                    this.CameraController.StartCamera();
                    paneLive.AutoScroll = true;
                }
                // Centering runs after any rescale and restart, so it uses the picture box as it
                // is after them.
                if (config.CenterCamera) centerCamera();
            }
        }

        /// <summary>
        /// 마우스 이동시 마우스 좌표 및 계산
        /// </summary>
        private void picCam_MouseMove(object sender, MouseEventArgs e)
        {
            if (isStarted)
            {
                // Stores the pointer in camera pixels by undoing the zoom, e.g. e.X 300 at scaleX
                // 1.5 gives 200.
                this.CameraController.CurrentMousePosition = new Point((int)(e.X / this.CameraController.scaleX),
                    (int)(e.Y / this.CameraController.scaleY));
                // While measuring, the picture box keeps mouse capture, so moves outside it still
                // arrive here.
                if (onMeasuring && !picCam.Capture)
                {
                    picCam.Capture = true;
                }
            }

            // The || short-circuits: when not measuring, the time is reset without reading the
            // controller, which may be null. While measuring, it is reset only while the pointer
            // is inside the visible area, so UpdateMousePosition can tell how long the pointer has
            // been outside.
            if (!onMeasuring || this.ViewRectangle.Contains(this.CameraController.CurrentMousePosition))
            {
                autoTrackingTime = DateTime.Now;
            }
            // The main window receives the raw picture-box coordinates, not camera pixels.
            Program.AppMain.SetMousePosition(e.X, e.Y);
        }
        private void picCam_MouseCaptureChanged(object sender, EventArgs e)
        {
            // If capture is lost during a measurement, it is taken back so the following clicks
            // and moves still reach picCam.
            if (this.isStarted && this.onMeasuring && !picCam.Capture)
            {
                picCam.Capture = true;
            }
        }
        /// <summary>
        /// Mouse Down 이벤트
        /// </summary>
        private void picCam_MouseDown(object sender, MouseEventArgs e)
        {
            // Only left clicks with a running camera are handled.
            if (e.Button != MouseButtons.Left) return;
            if (!isStarted) return;

            #region 깊이 측정 감시기가 장착된 경우 ON/OFF 를 클릭

            // With a depth monitor running, a click inside the overlay's on/off area, tested in
            // picture-box coordinates, flips depth measuring; turning it on resets the direction
            // to NONE. The click then continues into the measurement logic below.
            if (isDepthMonitorStarted && OverlayRenderer.onoffArea.Contains(e.Location))
            {
                Configurations.GetInstance().OnDepthMeasure = !Configurations.GetInstance().OnDepthMeasure;
                if (Configurations.GetInstance().OnDepthMeasure)
                {
                    this.DepthMonitor.MeasureDirection = HeightDirection.NONE;
                }
            }
            #endregion

            #region 모든 객체의 점 그리기.
            // Clicks outside the picture box's extent are ignored before any point is recorded. e is
            // relative to picCam, wherever the pane centers it.
            if (e.X < 0 || e.X > picCam.Width || e.Y < 0 || e.Y > picCam.Height) return;

            // The point in camera pixels, as in picCam_MouseMove; e.g. a click at (300,100) with
            // scale 2 gives (150,50).
            Point p = new Point((int)(e.X / this.CameraController.scaleX), (int)(e.Y / this.CameraController.scaleY));
            MObject curObject = this.CameraController.CurrentMObject;
            // The first click of a multi-point tool starts a measurement, which makes
            // picCam_MouseMove hold mouse capture until the shape is finished. Point needs a
            // single click, and None records nothing because no case below matches it.
            if (curObject.ObjectType != MeasuringObjectTypes.None && curObject.ObjectType != MeasuringObjectTypes.Point && curObject.Points.Count == 0)
            {
                onMeasuring = true;
            }

            switch (CameraController.CurrentMObject.ObjectType)
            {
                case MeasuringObjectTypes.Point:
                    {
                        // A point object is finished by one click and does not use the working
                        // point list; its label is hidden by default.
                        List<APoint> lstPoint = new List<APoint>();
                        lstPoint.Add(new APoint(p));
                        MObject mo = CameraController.AddPointObject(lstPoint);
                        mo.LineColor = config.MObjectLineColor;
                        mo.TextColor = config.MObjectTextColor;
                        mo.TextFont = config.MObjectTextFont;
                        mo.TextSize = config.MObjectTextSize;
                        mo.showLable = false;

                        // After the label, the sub-items run: visibility, label visibility, up to
                        // three points, distance, angle and area, and empty strings pad unused
                        // slots so each value lands in its column. ImageIndex 0 marks a point, and
                        // initDocument builds the same row when the sheet is rebuilt.
                        ListViewItem item = new ListViewItem(mo.Label);
                        item.ImageIndex = 0;
                        item.Tag = mo;
                        item.Checked = mo.Visible;
                        item.SubItems.Add(mo.Visible ? "Show" : "Hide");
                        item.SubItems.Add(mo.showLable ? "Show" : "Hide");
                        item.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                        Program.AppMain.viewMeasureSheet.AddItem(0, item);
                    }
                    break;
                case MeasuringObjectTypes.Distance:
                case MeasuringObjectTypes.DistanceHorizontal:
                case MeasuringObjectTypes.DistanceVertical:
                    // The first click opens the line and the second finishes it; the finished
                    // object is built from the working list before that list is cleared.
                    if (curObject.Points.Count == 0 || curObject.Points.Count == 1)
                    {
                        curObject.Points.Add(new APoint(p));
                        if (curObject.Points.Count == 2)
                        {
                            // The horizontal and vertical tools snap the second point to the first
                            // point's row or column, e.g. (10,20) then (50,35) becomes (50,20) for
                            // a horizontal line.
                            if (curObject.ObjectType == MeasuringObjectTypes.DistanceHorizontal)
                            {
                                curObject.Points[1].Y = curObject.Points[0].Y;
                            }
                            if (curObject.ObjectType == MeasuringObjectTypes.DistanceVertical)
                            {
                                curObject.Points[1].X = curObject.Points[0].X;
                            }
                            MObject mo = CameraController.AddDistanceObject(curObject.Points);
                            mo.LineColor = config.MObjectLineColor;
                            mo.TextColor = config.MObjectTextColor;
                            mo.TextFont = config.MObjectTextFont;
                            mo.TextSize = config.MObjectTextSize;
                            // Length between the two points, converted through the current preset.
                            double distance = OverlayRenderer.GetDistance(mo.Points[0].GetPoint(), mo.Points[1].GetPoint(), Preset);
                            mo.Distance = distance;

                            ListViewItem item = new ListViewItem(mo.Label);
                            item.ImageIndex = 1;
                            item.Tag = mo;
                            item.Checked = mo.Visible;
                            item.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            item.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            item.SubItems.Add("");
                            item.SubItems.Add(distance.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, item);

                            curObject.Points.Clear();
                            onMeasuring = false;
                            picCam.Capture = false;
                        }
                    }
                    break;
                // Three clicks finish an angle; GetAngle receives the points in click order, with
                // the second click as its middle argument.
                case MeasuringObjectTypes.Angle:
                    if (curObject.Points.Count == 0 || curObject.Points.Count <= 3)
                    {
                        curObject.Points.Add(new APoint(p));
                        if (curObject.Points.Count == 3)
                        {
                            MObject mo = CameraController.AddAngleObject(curObject.Points);
                            mo.LineColor = config.MObjectLineColor;
                            mo.TextColor = config.MObjectTextColor;
                            mo.TextFont = config.MObjectTextFont;
                            mo.TextSize = config.MObjectTextSize;
                            double angle = OverlayRenderer.GetAngle(mo.Points[0].GetPoint(), mo.Points[1].GetPoint(), mo.Points[2].GetPoint());
                            mo.Angle = angle;

                            ListViewItem item = new ListViewItem(mo.Label);
                            item.ImageIndex = 2;
                            item.Tag = mo;
                            item.Checked = mo.Visible;
                            item.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            item.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[2].X, mo.Points[2].Y));
                            item.SubItems.Add("");
                            item.SubItems.Add(angle.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, item);

                            curObject.Points.Clear();
                            onMeasuring = false;
                            picCam.Capture = false;
                        }
                    }
                    break;
                case MeasuringObjectTypes.Circle:
                    // Two clicks: the distance between them, in preset units, is taken as the
                    // radius, so the object stores twice it as the diameter and πr² as the area.
                    // Example: a radius of 10 gives 20 and about 314.16.
                    if (curObject.Points.Count == 0 || curObject.Points.Count == 1)
                    {
                        curObject.Points.Add(new APoint(p));
                        if (curObject.Points.Count == 2)
                        {
                            MObject mo = CameraController.AddCircleObject(curObject.Points);
                            mo.LineColor = config.MObjectLineColor;
                            mo.TextColor = config.MObjectTextColor;
                            mo.TextFont = config.MObjectTextFont;
                            mo.TextSize = config.MObjectTextSize;
                            double distance = OverlayRenderer.GetDistance(mo.Points[0].GetPoint(), mo.Points[1].GetPoint(), Preset);
                            mo.Distance = distance * 2;
                            mo.Area = distance * distance * Math.PI;

                            ListViewItem item = new ListViewItem(mo.Label);
                            item.ImageIndex = 3;
                            item.Tag = mo;
                            item.Checked = mo.Visible;
                            item.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            item.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            item.SubItems.Add("");
                            item.SubItems.Add(mo.Distance.ToString(config.DecimalPointFormat));
                            item.SubItems.Add("");
                            item.SubItems.Add(mo.Area.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, item);

                            curObject.Points.Clear();
                            onMeasuring = false;
                            picCam.Capture = false;
                        }
                    }
                    break;
                case MeasuringObjectTypes.Circle3P:
                    // Three clicks on the rim; the center is computed from them below.
                    if (curObject.Points.Count == 0 || curObject.Points.Count < 3)
                    {
                        curObject.Points.Add(new APoint(p));
                        if (curObject.Points.Count == 3)
                        {
                            // Three points on one line, or a point clicked twice, give no circle:
                            // the points are dropped and the tool stays for a new try.
                            if (OverlayRenderer.IsOnOneLine(curObject.Points[0].GetPoint(), curObject.Points[1].GetPoint(), curObject.Points[2].GetPoint()))
                            {
                                curObject.Points.Clear();
                                onMeasuring = false;
                                picCam.Capture = false;
                                break;
                            }
                            MObject mo = CameraController.AddCircle3PObject(curObject.Points);
                            mo.LineColor = config.MObjectLineColor;
                            mo.TextColor = config.MObjectTextColor;
                            mo.TextFont = config.MObjectTextFont;
                            mo.TextSize = config.MObjectTextSize;

                            // selecting 2 points, there are two cases to get the center coordinates.
                            // The first case is where you select the diameter of the circle.
                            // The second case is where you only select two points on the circle.
                            // We calculate without checking whether the diameter is given or not.
                            Point twoPointMid = new Point((mo.Points[1].X + mo.Points[0].X) / 2,
                                                          (mo.Points[1].Y + mo.Points[0].Y) / 2);
                            // Midpoints of the chords P0→P1 and P1→P2 are computed in integer
                            // arithmetic, so halves are truncated, e.g. (0,0) and (3,0) give
                            // (1,0).
                            Point twoPointMid1 = new Point((mo.Points[2].X + mo.Points[1].X) / 2,
                                                           (mo.Points[2].Y + mo.Points[1].Y) / 2);
                            Point center = new Point(0, 0);
                            // When P0 and P1 share a row, the first chord is horizontal. Its
                            // bisector is then vertical and bisector.X would be 0, so the general
                            // formula cannot be used. The center X is the midpoint X, and Y comes
                            // from the second chord. Example with (0,0), (4,0), (4,4): X=2,
                            // Y=(4+0+4*0/4)/2=2. This form divides by P2.Y-P0.Y, which is not 0
                            // because points on one line were dropped above.
                            if (mo.Points[0].Y == mo.Points[1].Y)
                            {
                                center = new Point((mo.Points[1].X + mo.Points[0].X) / 2,
                                                   (mo.Points[2].Y + mo.Points[0].Y
                                                                   + (mo.Points[2].X - mo.Points[0].X) * (mo.Points[2].X - mo.Points[1].X) / (mo.Points[2].Y - mo.Points[0].Y)) / 2);
                            }
                            else
                            {
                                // Here P0 and P1 differ in Y, so bisector.X is not zero and the
                                // division by it when Y is computed below is defined.
                                Point bisector = new Point(-(mo.Points[1].Y - mo.Points[0].Y), mo.Points[1].X - mo.Points[0].X);
                                Point bisector1 = new Point(-(mo.Points[2].Y - mo.Points[1].Y), mo.Points[2].X - mo.Points[1].X);
                                // The center is where the two perpendicular bisectors meet.
                                // bisector and bisector1 are the chords P0→P1 and P1→P2 turned by
                                // 90°, and each bisector passes through its chord's midpoint. centerX
                                // solves the two line equations, and the Y that follows comes from
                                // the first bisector's slope. Example with (0,0), (0,4), (4,4):
                                // bisector=(-4,0), bisector1=(0,4), midpoints (0,2) and (2,4),
                                // numerator -32, denominator -16, so centerX=2, Y=2 and the center is
                                // (2,2). The denominator is 0 only for collinear points, which were
                                // dropped above.
                                int centerX = (twoPointMid.Y * bisector.X * bisector1.X + twoPointMid1.X * bisector.X * bisector1.Y - twoPointMid.X * bisector.Y * bisector1.X -
                                          twoPointMid1.Y * bisector.X * bisector1.X) / (bisector.X * bisector1.Y - bisector.Y * bisector1.X);
                                // Y follows the first bisector from its midpoint: the step from
                                // twoPointMid.X to centerX times the slope bisector.Y /
                                // bisector.X. All terms are ints, so the center lands on whole
                                // pixels.
                                center = new Point(centerX, (centerX - twoPointMid.X) * bisector.Y / bisector.X + twoPointMid.Y);
                            }

                            // Calibrated the value of the radius needed to be calibrated.
                            double radius = OverlayRenderer.GetDistance(mo.Points[0].GetPoint(), center, null);
                            // The radius is measured in raw pixels with no preset, so calibration
                            // is applied here: the diameter is 2r times CalibrationX unless the
                            // preset unit is Pixel, e.g. r 50 and CalibrationX 0.02 give 2.
                            mo.Distance = radius * 2 * (Preset.UnitType != UnitConstants.Pixel ? Preset.CalibrationX : 1);
                            if (Preset.UnitType != UnitConstants.Pixel)
                            {
                                // The area scales with the square of the factor, e.g. r 50 and
                                // 0.02 give π·2500·0.0004 ≈ 3.14.
                                mo.Area = radius * radius * Math.PI * Preset.CalibrationX * Preset.CalibrationX;
                            }
                            else
                            {
                                mo.Area = radius * radius * Math.PI;
                            }

                            ListViewItem item = new ListViewItem(mo.Label);
                            item.ImageIndex = 4;
                            item.Tag = mo;
                            item.Checked = mo.Visible;
                            item.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            item.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[2].X, mo.Points[2].Y));
                            item.SubItems.Add(mo.Distance.ToString(config.DecimalPointFormat));
                            item.SubItems.Add("");
                            item.SubItems.Add(mo.Area.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, item);

                            curObject.Points.Clear();
                            onMeasuring = false;
                            picCam.Capture = false;
                        }
                    }
                    break;
                case MeasuringObjectTypes.Triangle:
                    // Three clicks; the area comes from Heron's formula over the three calibrated
                    // side lengths. Example: sides 3, 4 and 5 give a half-perimeter of 6 and an
                    // area of √(6·3·2·1) = 6.
                    if (curObject.Points.Count == 0 || curObject.Points.Count < 3)
                    {
                        curObject.Points.Add(new APoint(p));
                        if (curObject.Points.Count == 3)
                        {
                            MObject mo = CameraController.AddTriangleObject(curObject.Points);
                            mo.LineColor = config.MObjectLineColor;
                            mo.TextColor = config.MObjectTextColor;
                            mo.TextFont = config.MObjectTextFont;
                            mo.TextSize = config.MObjectTextSize;
                            double dA = OverlayRenderer.GetDistance(mo.Points[0].GetPoint(), mo.Points[1].GetPoint(), Preset);
                            double dB = OverlayRenderer.GetDistance(mo.Points[1].GetPoint(), mo.Points[2].GetPoint(), Preset);
                            double dC = OverlayRenderer.GetDistance(mo.Points[2].GetPoint(), mo.Points[0].GetPoint(), Preset);
                            double dP = (dA + dB + dC) / 2;
                            mo.Area = Math.Sqrt(dP * (dP - dA) * (dP - dB) * (dP - dC));

                            ListViewItem item = new ListViewItem(mo.Label);
                            item.ImageIndex = 5;
                            item.Tag = mo;
                            item.Checked = mo.Visible;
                            item.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            item.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[2].X, mo.Points[2].Y));
                            item.SubItems.Add("");
                            item.SubItems.Add("");
                            item.SubItems.Add(mo.Area.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, item);

                            curObject.Points.Clear();
                            onMeasuring = false;
                            picCam.Capture = false;
                        }
                    }
                    break;
                case MeasuringObjectTypes.Rectangle:
                    // Two opposite corners. pM is the corner with P0's X and P1's Y, so the two
                    // distances are the side lengths. Example: (10,20) and (40,60) give pM
                    // (10,60), sides 40 and 30, and an area of 1200 at one unit per pixel.
                    if (curObject.Points.Count == 0 || curObject.Points.Count == 1)
                    {
                        curObject.Points.Add(new APoint(p));
                        if (CameraController.CurrentMObject.Points.Count == 2)
                        {
                            MObject mo = CameraController.AddRectangleObject(curObject.Points);
                            mo.LineColor = config.MObjectLineColor;
                            mo.TextColor = config.MObjectTextColor;
                            mo.TextFont = config.MObjectTextFont;
                            mo.TextSize = config.MObjectTextSize;
                            Point pM = new Point(mo.Points[0].GetPoint().X,
                                                 mo.Points[1].GetPoint().Y);
                            double dX = OverlayRenderer.GetDistance(mo.Points[0].GetPoint(), pM, Preset);
                            double dY = OverlayRenderer.GetDistance(pM, mo.Points[1].GetPoint(), Preset);
                            mo.Area = dX * dY;

                            ListViewItem item = new ListViewItem(mo.Label);
                            item.ImageIndex = 6;
                            item.Tag = mo;
                            item.Checked = mo.Visible;
                            item.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            item.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            item.SubItems.Add("");
                            item.SubItems.Add("");
                            item.SubItems.Add("");
                            item.SubItems.Add(mo.Area.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, item);

                            curObject.Points.Clear();
                            onMeasuring = false;
                            picCam.Capture = false;
                        }
                    }
                    break;
                case MeasuringObjectTypes.Polygon:
                    // Clicks add vertices until, with at least two already placed, a click with
                    // Ctrl alone held or a click exactly on the first vertex closes the shape.
                    APoint pAdd = new APoint(p);
                    if (curObject.Points.Count > 1)
                    {
                        if (ModifierKeys == Keys.Control || (pAdd.X == curObject.Points[0].X && pAdd.Y == curObject.Points[0].Y))
                        {
                            // The closing click is itself added as a vertex; when it repeats the
                            // first vertex, the wrap-around edge below has length 0 and adds
                            // nothing to the perimeter or the area.
                            curObject.Points.Add(new APoint(p));
                            MObject mo = CameraController.AddPolygonObject(curObject.Points);
                            mo.LineColor = config.MObjectLineColor;
                            mo.TextColor = config.MObjectTextColor;
                            mo.TextFont = config.MObjectTextFont;
                            mo.TextSize = config.MObjectTextSize;
                            double perimeter = 0;
                            // The perimeter sums each edge, with the last vertex joined back to
                            // the first.
                            for (int i = 0; i < curObject.Points.Count; i++)
                            {
                                if (i + 1 == curObject.Points.Count)
                                {
                                    perimeter = perimeter + OverlayRenderer.GetDistance(curObject.Points[i].GetPoint(), curObject.Points[0].GetPoint(), Preset);
                                }
                                else
                                {
                                    perimeter = perimeter + OverlayRenderer.GetDistance(curObject.Points[i].GetPoint(), curObject.Points[i + 1].GetPoint(), Preset);
                                }
                            }
                            mo.Distance = perimeter;
                            // Shoelace sum of cross products in pixels; half its absolute value is
                            // the area, whichever way the vertices were clicked. Example: (0,0),
                            // (4,0) and (4,3) sum to 12, giving an area of 6.
                            double a = 0;
                            for (int i = 0; i < curObject.Points.Count; i++)
                            {
                                if (i == curObject.Points.Count - 1)
                                {
                                    a = a + curObject.Points[i].X * curObject.Points[0].Y - curObject.Points[0].X * curObject.Points[i].Y;
                                }
                                else
                                {
                                    a = a + curObject.Points[i].X * curObject.Points[i + 1].Y - curObject.Points[i + 1].X * curObject.Points[i].Y;
                                }
                            }
                            // The pixel area is converted with the square of CalibrationX unless
                            // the preset unit is Pixel, as for Circle3P.
                            if (Preset.UnitType != UnitConstants.Pixel)
                            {
                                mo.Area = (Math.Abs(a) * (Preset.CalibrationX * Preset.CalibrationX)) / 2;
                            }
                            else
                            {
                                mo.Area = Math.Abs(a) / 2;
                            }

                            ListViewItem item = new ListViewItem(mo.Label);
                            item.ImageIndex = 7;
                            item.Tag = mo;
                            item.Checked = mo.Visible;
                            item.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            item.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            item.SubItems.Add(string.Format("{0}, {1}", mo.Points[2].X, mo.Points[2].Y));
                            item.SubItems.Add(mo.Distance.ToString(config.DecimalPointFormat));
                            item.SubItems.Add("");
                            item.SubItems.Add(mo.Area.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, item);

                            curObject.Points.Clear();
                            onMeasuring = false;
                            picCam.Capture = false;
                        }
                        else
                        {
                            curObject.Points.Add(pAdd);
                        }
                    }
                    else
                    {
                        // With fewer than two points the click is always added, so neither of the
                        // first two clicks can close the shape.
                        curObject.Points.Add(pAdd);
                    }
                    break;

                #region Calibration일때
                case MeasuringObjectTypes.Calibration:
                    // The first click stores the start. The second measures the raw pixel
                    // distance, with no preset, hands it to the calibration dialog and then turns
                    // the tool off.
                    if (curObject.Points.Count == 0)
                    {
                        curObject.Points.Add(new APoint(p));
                    }
                    else if (curObject.Points.Count == 1)
                    {
                        double distance = OverlayRenderer.GetDistance(curObject.Points[0].GetPoint(), p, null);
                        UpdateCalibration(distance);
                        curObject.ObjectType = MeasuringObjectTypes.None;
                        curObject.Points.Clear();
                        onMeasuring = false;
                        picCam.Capture = false;
                    }
                    break;
                #endregion
            }
            #endregion

            #region getPixelMode일때..
            // Runs after the switch for every handled click, so with a measuring tool and
            // get-pixel mode both active, one click serves both. The reported point is
            // CurrentMousePosition from the last move, and the color is read from the controller
            // at that position.
            if (viewMode == ViewModes.GetPixel)
            {
                getPixelModeEnd(new GetPixelEventArgs(new Point(CameraController.CurrentMousePosition.X, CameraController.CurrentMousePosition.Y), CameraController.GetPixel(CameraController.CurrentMousePosition)));
            }
            #endregion
        }

        /// <summary>
        /// 캘리브레이션 화면 표시
        /// </summary>
        private void showCalibration()
        {
            // A new dialog is built on each call and wired to start calibration clicks and to
            // refresh presets on Apply. The measuring tool is reset first, and ShowDialog blocks
            // until the dialog closes.
            fCalibration = new frmCalibration();
            fCalibration.StartCalibration += new EventHandler(fCalibration_StartCalibration);
            fCalibration.RefreshCalibration += new EventHandler(fCalibration_RefreshCalibration);
            if (isStarted)
            {
                fCalibration.useCalibration = true;
            }
            Program.AppMain.SetMeasuringType(MeasuringObjectTypes.None);
            fCalibration.ShowDialog();
        }
        /// <summary>
        /// UI에 보이는 Calibration 대화상자에 점의 좌표를 전달한다.
        /// </summary>
        private void UpdateCalibration(double distance)
        {
            // Ignored when calibration was never opened in this view.
            if (this.fCalibration != null)
            {
                fCalibration.SetCalibration(distance);
            }
        }

        /// <summary>
        /// 캘리브레이션 대화상자에서 Start버튼을 누르면..
        /// </summary>
        private void fCalibration_StartCalibration(object sender, EventArgs e)
        {
            if (isStarted)
            {
                // Earlier points are cleared, so the next two clicks on picCam, handled in the
                // Calibration case, define the reference length.
                this.CameraController.CurrentMObject.Points.Clear();
                this.CameraController.CurrentMObject.ObjectType = MeasuringObjectTypes.Calibration;
            }
        }
        /// <summary>
        /// 캘리브레이션 대화상자에서 Apply버튼을 누르면..
        /// </summary>
        private void fCalibration_RefreshCalibration(object sender, EventArgs e)
        {
            Program.AppMain.RefreshPreset();
        }
        #region Toolbar와 연계

        /// <summary>
        /// Toolbar에 현재 선택된 구경의 가이드라인과 눈금자 표시
        /// </summary>
        private void initToolbars()
        {
            // Pushes this view's state to the shared toolbars: no measuring tool, this view's own
            // zoom index, and the guideline and ruler settings from configuration. The measure
            // toolbar is enabled if it was off.
            Program.AppMain.SetMeasuringType(MeasuringObjectTypes.None);
            Program.AppMain.SetZoom(scaleIndex);
            Program.AppMain.SetGuide(config.Guideline);
            Program.AppMain.SetRuler(config.RulerPosition);

            if (!Program.AppMain.tsMeasure.Enabled)
            {
                Program.AppMain.tsMeasure.Enabled = true;
            }
        }

        private void initDocument()
        {
            // 측정 표에 표시하기
            Program.AppMain.viewMeasureSheet.Clear();
            // Rebuilds one sheet row per measuring object, with the same image indices and column
            // layout that picCam_MouseDown uses when an object is created. Types without a case
            // here get no row.
            if (isStarted)
            {
                foreach (MObject mo in CameraController.MeasuringObjects)
                {
                    switch (mo.ObjectType)
                    {
                        case MeasuringObjectTypes.Point:
                            ListViewItem itemP = new ListViewItem(mo.Label);
                            itemP.ImageIndex = 0;
                            itemP.Tag = mo;
                            itemP.Checked = mo.Visible;
                            itemP.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            itemP.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            itemP.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            Program.AppMain.viewMeasureSheet.AddItem(0, itemP);
                            break;
                        case MeasuringObjectTypes.Distance:
                        case MeasuringObjectTypes.DistanceHorizontal:
                        case MeasuringObjectTypes.DistanceVertical:
                            ListViewItem itemL = new ListViewItem(mo.Label);
                            itemL.ImageIndex = 1;
                            itemL.Tag = mo;
                            itemL.Checked = mo.Visible;
                            itemL.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            itemL.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            itemL.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            itemL.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            itemL.SubItems.Add("");
                            itemL.SubItems.Add(mo.Distance.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, itemL);
                            break;
                        case MeasuringObjectTypes.Angle:
                            ListViewItem itemA = new ListViewItem(mo.Label);
                            itemA.ImageIndex = 2;
                            itemA.Tag = mo;
                            itemA.Checked = mo.Visible;
                            itemA.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            itemA.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            itemA.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            itemA.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            itemA.SubItems.Add(string.Format("{0}, {1}", mo.Points[2].X, mo.Points[2].Y));
                            itemA.SubItems.Add("");
                            itemA.SubItems.Add(mo.Angle.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, itemA);
                            break;
                        case MeasuringObjectTypes.Circle:
                            ListViewItem itemC = new ListViewItem(mo.Label);
                            itemC.ImageIndex = 3;
                            itemC.Tag = mo;
                            itemC.Checked = mo.Visible;
                            itemC.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            itemC.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            itemC.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            itemC.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            itemC.SubItems.Add("");
                            itemC.SubItems.Add(mo.Distance.ToString(config.DecimalPointFormat));
                            itemC.SubItems.Add("");
                            itemC.SubItems.Add(mo.Area.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, itemC);
                            break;
                        case MeasuringObjectTypes.Circle3P:
                            ListViewItem itemC3 = new ListViewItem(mo.Label);
                            itemC3.ImageIndex = 4;
                            itemC3.Tag = mo;
                            itemC3.Checked = mo.Visible;
                            itemC3.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            itemC3.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            itemC3.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            itemC3.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            itemC3.SubItems.Add(string.Format("{0}, {1}", mo.Points[2].X, mo.Points[2].Y));
                            itemC3.SubItems.Add(mo.Distance.ToString(config.DecimalPointFormat));
                            itemC3.SubItems.Add("");
                            itemC3.SubItems.Add(mo.Area.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, itemC3);
                            break;
                        case MeasuringObjectTypes.Triangle:
                            ListViewItem itemT = new ListViewItem(mo.Label);
                            itemT.ImageIndex = 5;
                            itemT.Tag = mo;
                            itemT.Checked = mo.Visible;
                            itemT.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            itemT.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            itemT.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            itemT.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            itemT.SubItems.Add(string.Format("{0}, {1}", mo.Points[2].X, mo.Points[2].Y));
                            itemT.SubItems.Add("");
                            itemT.SubItems.Add("");
                            itemT.SubItems.Add(mo.Area.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, itemT);
                            break;
                        case MeasuringObjectTypes.Rectangle:
                            ListViewItem itemR = new ListViewItem(mo.Label);
                            itemR.ImageIndex = 6;
                            itemR.Tag = mo;
                            itemR.Checked = mo.Visible;
                            itemR.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            itemR.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            itemR.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            itemR.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            itemR.SubItems.Add("");
                            itemR.SubItems.Add("");
                            itemR.SubItems.Add("");
                            itemR.SubItems.Add(mo.Area.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, itemR);
                            break;
                        case MeasuringObjectTypes.Polygon:
                            ListViewItem itemPg = new ListViewItem(mo.Label);
                            itemPg.ImageIndex = 7;
                            itemPg.Tag = mo;
                            itemPg.Checked = mo.Visible;
                            itemPg.SubItems.Add(mo.Visible ? "Show" : "Hide");
                            itemPg.SubItems.Add(mo.showLable ? "Show" : "Hide");
                            // Only the first three vertices are listed, as in the row built when
                            // the polygon is closed.
                            itemPg.SubItems.Add(string.Format("{0}, {1}", mo.Points[0].X, mo.Points[0].Y));
                            itemPg.SubItems.Add(string.Format("{0}, {1}", mo.Points[1].X, mo.Points[1].Y));
                            itemPg.SubItems.Add(string.Format("{0}, {1}", mo.Points[2].X, mo.Points[2].Y));
                            itemPg.SubItems.Add(mo.Distance.ToString(config.DecimalPointFormat));
                            itemPg.SubItems.Add("");
                            itemPg.SubItems.Add(mo.Area.ToString(config.DecimalPointFormat));
                            Program.AppMain.viewMeasureSheet.AddItem(0, itemPg);
                            break;
                    }
                }
            }

        }
        #endregion


        #region Implements

        /// <summary>
        /// 외부에서 Get Pixel Method 실행
        /// </summary>
        public event getPixelEventHandler GetPixelCompleted;

        /// <summary>
        /// 감시 시작/중단
        /// </summary>
        public void SetMonitoring(bool start)
        {
            if (start)
            {
                // The FPS timer starts even when StartCamera fails or there is no camera. The tick
                // handler checks isStarted.
                timerFPS.Enabled = true;
                // StartCamera's result decides what the main window shows; with no controller the
                // start counts as failed.
                if (CameraController != null && CameraController.StartCamera())
                {
                    // With centering on, the view is centered and scrolled to the middle of the
                    // frame.
                    if (config.CenterCamera) centerCamera(true);
                    Program.AppMain.SetMonitoring(true);
                    Program.AppMain.DisplayStatusbar("Start Monitoring");
                }
                else
                {
                    Program.AppMain.SetMonitoring(false);
                    Program.AppMain.DisplayStatusbar("Fail to start monitoring");
                }
            }
            else
            {
                // If timed or continuous capture is running, it is toggled off through
                // captureStillImageEx before the camera stops, so the timer does not fire against a
                // stopped camera and continuous capture is stopped.
                if (startedCaptureEx) captureStillImageEx();
                // FPS updates stop together with the camera.
                timerFPS.Enabled = false;
                CameraController.StopCamera();
                Program.AppMain.SetMonitoring(false);
                Program.AppMain.DisplayStatusbar("Stop Monitoring");
            }
        }

        /// <summary>
        /// 저장주소 및 이미지 파일 형식의 대화상자 및 저장기능 실행.
        /// </summary>
        public void SaveDocument()
        {
            // Offers the image formats and the document format in one dialog; the initial filter
            // comes from the configured image format.
            if (!isStarted)
            {
                Program.AppMain.DisplayStatusbar("It's possible only on the Monitoring.");
                return;
            }

            sfd.Title = "Save Document...";
            sfd.InitialDirectory = config.CaptureTargetFolder;
            sfd.FileName = "";
            sfd.Filter = "JPG Image File|*.jpg|TIFF Image File|*.tif|BMP Image File|*.bmp|PNG Image File|*.png|NORRORIX-ARM Documents|*.arm";
            sfd.FilterIndex = config.GetImageFormatIndex();
            if (DialogResult.OK == sfd.ShowDialog())
            {
                // A name ending in ARM, in any letter case, is saved as a document; every other
                // name is exported as an image, with objects included according to
                // config.includeObjects.
                if (sfd.FileName.ToUpper().EndsWith("ARM"))
                {
                    captureDocument(sfd.FileName);
                }
                else
                {
                    Cursor = Cursors.WaitCursor;
                    export = true;
                    CameraController.ExportNow(sfd.FileName, config.includeObjects);
                }
            }
        }
        public void SaveDocumentAs()
        {
        }
        public void CloseDocument()
        {
        }
        /// <summary>
        /// 저장주소 및 이미지 파일 형식의 대화상자 및 저장기능 실행.
        /// </summary>
        public void ExportImage(bool includeData)
        {
            // Unlike SaveDocument, the caller chooses whether measurement data are drawn in, and
            // only image formats are offered.
            if (!isStarted)
            {
                Program.AppMain.DisplayStatusbar("It's possible only on the Monitoring.");
                return;
            }

            if (includeData)
            {
                sfd.Title = "Export Image with Data...";
            }
            else
            {
                sfd.Title = "Export Image...";
            }
            sfd.InitialDirectory = config.CaptureTargetFolder;
            sfd.FileName = "";
            sfd.Filter = "JPG Image File|*.jpg|TIFF Image File|*.tif|BMP Image File|*.bmp|PNG Image File|*.png";
            sfd.FilterIndex = config.GetImageFormatIndex();
            if (DialogResult.OK == sfd.ShowDialog())
            {
                Cursor = Cursors.WaitCursor;
                export = true;
                CameraController.ExportNow(sfd.FileName, includeData);
            }
        }

        public void ExportExcel()
        {
            if (!isStarted)
            {
                Program.AppMain.DisplayStatusbar("It's possible only on the Monitoring.");
                return;
            }
            // Nothing is exported without at least one measuring object.
            if (CameraController.MeasuringObjects != null && CameraController.MeasuringObjects.Count > 0)
            {
                sfd.Title = "Export Excel/CSV...";
                sfd.FileName = "";
                sfd.InitialDirectory = config.CaptureTargetFolder;
                sfd.Filter = "Excel Workbook|*.xls|CSV File|*.csv";

                // FilterIndex is 1-based, so the Excel filter is preselected.
                sfd.FilterIndex = 1;
                if (DialogResult.OK == sfd.ShowDialog())
                {
                    if (sfd.FileName.ToUpper().EndsWith("XLS"))
                    {
                        // CameraImage is a copy of the frame, so the flip and the overlay do not
                        // touch the live image. Rotate180FlipX amounts to a vertical flip.
                        Bitmap origin = CameraController.CameraImage;
                        origin.RotateFlip(RotateFlipType.Rotate180FlipX);

                        // A 32-bit ARGB copy is composed with the view and image rectangles both
                        // set to the full frame, so the overlay covers the whole image at scale 1
                        // rather than only the visible part.
                        Rectangle rect = new Rectangle(0, 0, origin.Width, origin.Height);
                        Bitmap image = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);
                        using (Graphics g = Graphics.FromImage(image))
                        {
                            g.DrawImage(origin, new Point(0, 0));
                            OverlayRenderer.DrawAll(g, rect, rect, Preset, CameraController.MeasuringObjects, CameraController.CurrentMObject, CameraController.CurrentMousePosition, isDepthMonitorStarted, Configurations.GetInstance().Depth, false);
                        }
                        // The composed image and the flipped frame are both passed on and then
                        // disposed here.
                        Document.ExportExcel(sfd.FileName, image, origin, CameraController.MeasuringObjects, Preset);
                        image.Dispose();
                        origin.Dispose();

                    }
                    else
                    {
                        // CSV receives the objects and the preset only, with no image.
                        Document.ExportCSV(sfd.FileName, CameraController.MeasuringObjects, Preset);
                    }
                }
            }
            else
            {
                Program.AppMain.DisplayStatusbar("There are no data to export.");
            }
        }
        public void Print()
        {
        }
        public void PageSetting()
        {
        }

        /// <summary>
        /// 가이드라인 종류 설정
        /// </summary>
        public void SetGuideType(GuideLineConstants type)
        {
            // Selecting the current guideline again does nothing.
            if (config.Guideline == type) return;
            config.Guideline = type;
            Program.AppMain.SetGuide(type);
        }
        /// <summary>
        /// 가이드라인 세부 설정
        /// </summary>
        public void SetGuideSettings()
        {
            // Both settings dialogs need the capture size, so without it a message is shown and
            // nothing opens.
            if (config.CaptureScreenSize == null)
            {
                MessageBox.Show("No Capture Device");
                return;
            }
            // The dialog is placed at the mouse pointer, and only OK reports a change.
            frmGuidelineDialog f = new frmGuidelineDialog(Preset, config.CaptureScreenSize.GetSize());
            Program.AppMain.SetDialogPosition(Control.MousePosition, f);
            if (DialogResult.OK == f.ShowDialog())
            {
                Program.AppMain.DisplayStatusbar("Changed Guideline Settings");
            }
        }

        /// <summary>
        /// 눈금자 종류 설정
        /// </summary>
        public void SetRulerType(RulerConstants type)
        {
            config.RulerPosition = type;
            Program.AppMain.SetRuler(type);
        }
        /// <summary>
        /// 눈금자 세부 설정
        /// </summary>
        public void SetRulerSettings()
        {
            if (config.CaptureScreenSize == null)
            {
                MessageBox.Show("No Capture Device");
                return;
            }
            frmRulerSizeDialog f = new frmRulerSizeDialog(Preset, config.CaptureScreenSize.GetSize());
            Program.AppMain.SetDialogPosition(Control.MousePosition, f);
            if (DialogResult.OK == f.ShowDialog())
            {
                // After OK the ruler is rebuilt when running, so new sizes take effect at once.
                if (isStarted)
                {
                    this.CameraController.InitRuler();
                }
                Program.AppMain.DisplayStatusbar("Changed Ruler Settings");
            }
        }
        /// <summary>
        /// 보기 확대/축소
        /// </summary>
        public void SetScale(int index)
        {
            // Zoom changes only apply to a running camera, and picking the current index does
            // nothing.
            if (CameraController != null && isStarted)
            {
                if (scaleIndex != index)
                {
                    // scaleIndex is set before paneLive_Resize runs for the fit modes, because
                    // that handler branches on it.
                    scaleIndex = index;

                    // Scroll positions are reset to 0 before the scale changes.
                    if (paneLive.HorizontalScroll.Visible) paneLive.HorizontalScroll.Value = 0;
                    if (paneLive.VerticalScroll.Visible) paneLive.VerticalScroll.Value = 0;

                    float sx = 1, sy = 1;
                    // Indexes at or above ZOOM_FIX_WIDTH match no case and keep sx = sy = 1; they
                    // are handled below.
                    switch (index)
                    {
                        case 0: // 0.5
                            sx = 0.5f;
                            sy = 0.5f;
                            break;
                        case 1: // 0.71
                            sx = 0.707106f;
                            sy = 0.707106f;
                            break;
                        case 2: // 0.87
                            sx = 0.866025f;
                            sy = 0.866025f;
                            break;
                        case 3: // 1.0
                            sx = 1f;
                            sy = 1f;
                            break;
                        case 4: //1.23
                            sx = 1.224745f;
                            sy = 1.224745f;
                            break;
                        case 5: //1.41
                            sx = 1.414214f;
                            sy = 1.414214f;
                            break;
                        case 6: // 2.0
                            sx = 2.0f;
                            sy = 2.0f;
                            break;
                        case 7: //2.83
                            sx = 2.828427f;
                            sy = 2.828427f;
                            break;
                        case 8: //4.0
                            sx = 4.0f;
                            sy = 4.0f;
                            break;
                    }
                    // A fixed zoom applies both factors, moves the picture box to the origin and
                    // restarts the camera; the fit modes reuse paneLive_Resize with null
                    // arguments, which that handler never reads.
                    if (index < Configurations.ZOOM_FIX_WIDTH)
                    {
                        CameraController.scaleX = sx;
                        CameraController.scaleY = sy;
                        picCam.Location = new Point(0, 0);
                        CameraController.StopCamera();
                        CameraController.StartCamera();
                    }
                    else if (index == Configurations.ZOOM_FIX_WIDTH)
                    {
                        this.paneLive_Resize(null, null);
                    }
                    else if (index == Configurations.ZOOM_FIX_HEIGHT)
                    {
                        this.paneLive_Resize(null, null);
                    }
                    Program.AppMain.SetZoom(index);
                    this.CameraController.InitRuler();
                    // centerCamera(true) also scrolls to the middle of the frame when it is larger
                    // than the pane.
                    if (config.CenterCamera) centerCamera(true);
                }
            }
        }

        public void SetLiveFreezing(bool freezing)
        {
            if (CameraController != null)
            {
                // Freezing is forwarded to the controller and mirrored in the main window; nothing
                // happens without a controller.
                CameraController.isLiveFrozen = freezing;
                Program.AppMain.SetLiveFreezing(freezing);
            }
        }
        /// <summary>
        /// 보기 방식 변경
        /// </summary>
        public void SetViewMode(ViewModes mode)
        {
            // Leaving any special mode releases mouse capture, so clicks elsewhere work again.
            viewMode = mode;
            if (mode == ViewModes.None)
            {
                picCam.Capture = false;
            }
        }

        /// <summary>
        /// 측정 객체의 종류를 지정함.
        /// </summary>
        public void SetMeasuringObjectType(MeasuringObjectTypes type)
        {
            if (!isStarted)
            {
                Program.AppMain.DisplayStatusbar("Monitoring was not started");
                return;
            }
            // Re-selecting the active tool returns early, so points already clicked are kept.
            if (CameraController.CurrentMObject.ObjectType == type) return;

            // viewMode follows the tool: None clears it and releases capture, Calibration has its
            // own mode, and every other type counts as measuring.
            if (type == MeasuringObjectTypes.None)
            {
                viewMode = ViewModes.None;
                picCam.Capture = false;
            }
            else if (type == MeasuringObjectTypes.Calibration)
            {
                viewMode = ViewModes.Calibration;
            }
            else
            {
                viewMode = ViewModes.Measurring;
            }
            CameraController.CurrentMObject.ObjectType = type;
            // Switching tools drops the points of any unfinished shape.
            CameraController.CurrentMObject.Points.Clear();
            Program.AppMain.SetMeasuringType(type);
        }
        public void RefreshView()
        {
            // Resets measuring, the view mode and mouse capture together without changing the
            // current tool.
            onMeasuring = false;
            viewMode = ViewModes.None;
            picCam.Capture = false;
        }

        /// <summary>
        /// 측정 객체를 표시하는 선의 색상 변경
        /// </summary>
        public void SetMeasuringObjectColor()
        {
            // The dialog starts from the configured line color; objects created after OK take the
            // new color, since picCam_MouseDown copies it onto each new object.
            cdlg.Color = config.MObjectLineColor.GetColor();
            if (DialogResult.OK == cdlg.ShowDialog())
            {
                config.MObjectLineColor = new AColor(cdlg.Color);
            }
            Program.AppMain.DisplayStatusbar("Changed Object Line Color");
        }
        /// <summary>
        /// 측정 객체를 표시하는 글꼴 변경
        /// </summary>
        public void SetMeasuringObjectFont()
        {
            // The font size is stored as an int, so 10.5 points becomes 10, and only the family
            // name is kept, not the Font itself.
            fntdlg.Color = config.MObjectTextColor.GetColor();
            if (DialogResult.OK == fntdlg.ShowDialog())
            {
                config.MObjectTextColor = new AColor(fntdlg.Color);
                config.MObjectTextFont = fntdlg.Font.FontFamily.Name;
                config.MObjectTextSize = (int)fntdlg.Font.Size;
            }
            Program.AppMain.DisplayStatusbar("Changed Object Label Font");
        }

        /// <summary>
        /// 이미지를 파일로 저장
        /// </summary>
        public void CaptureImage()
        {
            if (isStarted)
            {
                Program.AppMain.DisplayStatusbar("Start Image Capture");
                captureStillImage();
            }
            else
            {
                Program.AppMain.DisplayStatusbar("It's possible only on the Monitoring.");
            }
        }

        /// <summary>
        /// 이미지를 파일로 저장
        /// </summary>
        public void CaptureImageEx()
        {
            // Each call toggles advanced capture through captureStillImageEx.
            if (isStarted)
            {
                captureStillImageEx();
            }
            else
            {
                Program.AppMain.DisplayStatusbar("It's possible only on the Monitoring.");
            }
        }

        /// <summary>
        /// 캘리브레이션 실행
        /// </summary>
        public void SetCalibration()
        {
            if (!isStarted)
            {
                Program.AppMain.DisplayStatusbar("Monitoring was not started");
                return;
            }
            showCalibration();
        }
        /// <summary>
        /// 캘리브레이션 취소
        /// </summary>
        public void CancelCalibration()
        {
            fCalibration.Visible = true;
            Program.AppMain.DisplayStatusbar("Calibration canceled");
        }

        /// <summary>
        /// 측정 객체 잔상 문제 해결, frmMain 에서 Deactivate 될 때
        /// 이벤트를 처리하지 않도록 변경
        /// </summary>
        public void UpdateMousePosition(Point p)
        {
            // p is in screen coordinates; it is turned into picture-box coordinates and then into
            // camera pixels before it is compared with ViewRectangle.
            Point point = picCam.PointToClient(p);
            Point current = new Point((int)(point.X / this.CameraController.scaleX),
                (int)(point.Y / this.CameraController.scaleY));

            // Live Camera Image의 영역을 벗어나면 마우스 위치를 갱신하고 화면을 이동.
            if (!ViewRectangle.Contains(current))
            {
                // Forwarding a move keeps CurrentMousePosition current while the pointer is
                // outside the visible area. When not measuring, that call resets autoTrackingTime,
                // so the 100 ms test below fails and the pane only scrolls during a measurement.
                picCam_MouseMove(this, new MouseEventArgs(MouseButtons.None, 0, point.X, point.Y, 0));

                // 이벤트를 늦게 발생.
                if ((DateTime.Now - autoTrackingTime).TotalMilliseconds >= 100)
                {
                    // The step is a quarter of the hidden width, rounded down to a multiple of 10
                    // and at least MIN_HORIZONTAL. Example: picCam 2560 wide with 640 visible
                    // gives 1920/4 = 480.
                    if (this.paneLive.HorizontalScroll.Visible)
                    {
                        // ( ( 전체 - current) / 4 ) / 10 * 10;
                        int adjustMove = (this.picCam.Width - (int)(this.ViewRectangle.Width * this.CameraController.scaleX)) / 4 / 10 * 10;
                        adjustMove = (adjustMove < MIN_HORIZONTAL ? MIN_HORIZONTAL : adjustMove);

                        if (current.X < ViewRectangle.Left)
                        {
                            if (this.paneLive.HorizontalScroll.Value > 0)
                            {
                                // Scrolling left stops at 0 rather than going negative.
                                this.paneLive.HorizontalScroll.Value = (adjustMove > this.paneLive.HorizontalScroll.Value ? 0 : this.paneLive.HorizontalScroll.Value - adjustMove);
                            }
                        }
                        if (current.X > ViewRectangle.Right)
                        {
                            if (this.picCam.Width > (this.paneLive.HorizontalScroll.Value + (int)(ViewRectangle.Width * this.CameraController.scaleX)))
                            {
                                // Clamped at the last scroll position, as the step may pass it.
                                this.paneLive.HorizontalScroll.Value = Math.Min(this.paneLive.HorizontalScroll.Value + adjustMove, this.paneLive.HorizontalScroll.Maximum - this.paneLive.HorizontalScroll.LargeChange + 1);
                            }
                        }
                    }
                    if (this.paneLive.VerticalScroll.Visible)
                    {
                        // ( ( 전체 - current) / 4 ) / 10 * 10;
                        int adjustMove = (this.picCam.Height - (int)(this.ViewRectangle.Height * this.CameraController.scaleY)) / 4 / 10 * 10;
                        // Same step rule vertically, with MIN_VERTICAL as the floor; scrolling up
                        // stops at 0 and scrolling down is clamped at the last position.
                        adjustMove = (adjustMove < MIN_VERTICAL ? MIN_VERTICAL : adjustMove);

                        if (current.Y < ViewRectangle.Top)
                        {
                            if (this.paneLive.VerticalScroll.Value > 0)
                            {
                                this.paneLive.VerticalScroll.Value = (adjustMove > this.paneLive.VerticalScroll.Value ? 0 : this.paneLive.VerticalScroll.Value - adjustMove);
                            }
                        }
                        if (current.Y > ViewRectangle.Bottom)
                        {
                            if (this.picCam.Height > (this.paneLive.VerticalScroll.Value + (int)(ViewRectangle.Height * this.CameraController.scaleY)))
                            {
                                this.paneLive.VerticalScroll.Value = Math.Min(this.paneLive.VerticalScroll.Value + adjustMove, this.paneLive.VerticalScroll.Maximum - this.paneLive.VerticalScroll.LargeChange + 1);
                            }
                        }
                    }
                    // The timestamp is reset after each step, so the pane scrolls at most once per
                    // 100 ms while the pointer stays outside.
                    autoTrackingTime = DateTime.Now;
                }
            }
        }


        /// <summary>
        /// 점에 대한 색상 추출을 위해
        /// This Function implements Get Pixel Method
        /// </summary>
        public void GetPixel()
        {
            getPixelModeStart();
        }

        public Image GetThumbnail()
        {
            // For the live view, thumbnail and image access return null and SetImage does nothing.
            return null;
        }

        public Image GetThumbnail(Size sz)
        {
            return null;
        }

        public Image GetArea(Point pt, Size sz)
        {
            return null;
        }

        public Image GetImage()
        {
            return null;
        }

        public void SetImage(Image image)
        {
        }

        /// <summary>
        /// 화면에 있는 측정 객체를 모두 지운다.
        /// </summary>
        public void ClearObjects()
        {
            // Clears the objects and restarts the sequence at 1; the measure sheet itself is not
            // touched here.
            if (this.CameraController != null)
            {
                if (this.CameraController.MeasuringObjects != null)
                {
                    this.CameraController.MeasuringObjects.Clear();
                }
                if (this.CameraController.MeasuringObjectsSequence != null)
                {
                    this.CameraController.MeasuringObjectsSequence.SetSequence(1);
                }
            }
        }
        #endregion

        #region GetPixel method
        /// <summary>
        /// Get Pixel 시작
        /// </summary>
        private void getPixelModeStart()
        {
            // The next handled left click on the image ends this mode in picCam_MouseDown.
            viewMode = ViewModes.GetPixel;

            // Use Color Pipet Cursor
            picCam.Cursor = Program.cursorColorPicker;
            picCam.Focus();
            Program.AppMain.SetViewMode(Resources.spoid_16);
        }
        /// <summary>
        /// Get Pixel 완료 이벤트
        /// </summary>
        private void getPixelModeEnd(GetPixelEventArgs evt)
        {
            if (GetPixelCompleted != null)
            {
                // Handlers are called once and then removed, so each GetPixel request reports a
                // single result.
                GetPixelCompleted(evt);
            }
            picCam.Cursor = Cursors.Default;
            GetPixelCompleted = null;
            viewMode = ViewModes.None;
            Program.AppMain.SetViewMode(Resources.showonly);
        }
        /// <summary>
        /// Get Pixel 취소 이벤트
        /// </summary>
        private void getPixelModeCancel()
        {
            // A cancel reports (-1,-1) and Color.Empty through the same path as a real pick.
            getPixelModeEnd(new GetPixelEventArgs(new Point(-1, -1), Color.Empty));
        }
        #endregion

        /// <summary>
        /// 카메라 영상을 paneLive에 중앙 정렬시킴
        /// </summary>
        private void centerCamera()
        {
            centerCamera(false);
        }
        /// <summary>
        /// 카메라 영상을 paneLive에 중앙 정렬시킴
        /// </summary>
        private void centerCamera(bool start)
        {
            // A picture box smaller than the pane is offset by half the spare space, e.g. 500 in a
            // 662-wide pane gives Left 81; a larger one sits at 0, and scrolling reaches the rest
            // of it.
            if (picCam.Width < paneLive.Width)
            {
                picCam.Left = (paneLive.Width - picCam.Width) / 2;
            }
            else
            {
                picCam.Left = 0;
            }
            if (picCam.Height < paneLive.Height)
            {
                picCam.Top = (paneLive.Height - picCam.Height) / 2;
            }
            else
            {
                picCam.Top = 0;
            }

            if (start)
            {
                // With start set, the scroll position moves to the middle of the range, (Maximum -
                // Minimum - pane size) / 2 on each axis. AutoScrollPosition reads back negative
                // offsets but is set with positive ones.
                Point p = paneLive.AutoScrollPosition;
                if (picCam.Width > paneLive.Width)
                {
                    p.X = (paneLive.HorizontalScroll.Maximum - paneLive.HorizontalScroll.Minimum - paneLive.Width) / 2;
                }
                if (picCam.Height > paneLive.Height)
                {
                    p.Y = (paneLive.VerticalScroll.Maximum - paneLive.VerticalScroll.Minimum - paneLive.Height) / 2;
                }
                if (!paneLive.AutoScrollPosition.Equals(p)) paneLive.AutoScrollPosition = p;
            }
        }

        /// <summary>
        /// Bitmap showing before action, now not used
        /// </summary>
        private void overlayBitmap()
        {
        }


        private void miSaveDocument_Click(object sender, EventArgs e)
        {
            SaveDocument();
        }

        private void timerFPS_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms while enabled and forwards the controller's frame rate only while
            // the camera is running.
            if (CameraController != null && CameraController.isStarted)
            {
                Program.AppMain.UpdateFPS(CameraController.FPS);
            }
        }

        #region Drag and Drop
        /// <summary>
        /// 라이브 화면에 마우스가 들어오면 기본으로 Copy효과를 줌
        /// </summary>
        private void frmLiveCamera_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; anything else is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        /// <summary>
        /// 라이브 화면에 Drop 발생시 넘어온 파일 이름에 헤당하는 이미지를 Open함.
        /// </summary>
        private void frmLiveCamera_DragDrop(object sender, DragEventArgs e)
        {
            // Dropped files with one of the four image extensions, in any letter case, are opened
            // one by one through the main window; other files, .arm documents among them, are
            // skipped.
            string[] exts = {".jpg", ".tif", ".bmp", ".png"};
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // The wait cursor covers every opening and is reset after the loop.
            Program.AppMain.Cursor = Cursors.WaitCursor;
            foreach (string f in files)
            {
                if (f.EndsWith(exts[0], StringComparison.CurrentCultureIgnoreCase) ||
                    f.EndsWith(exts[1], StringComparison.CurrentCultureIgnoreCase) ||
                    f.EndsWith(exts[2], StringComparison.CurrentCultureIgnoreCase) ||
                    f.EndsWith(exts[3], StringComparison.CurrentCultureIgnoreCase))
                {
                    Program.AppMain.OpenDocument(f);
                }
            }
            Program.AppMain.Cursor = Cursors.Default;
        }
        #endregion
    }
}
