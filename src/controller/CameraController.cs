/*
 * Runs a DirectShow capture graph for one camera and turns each grabbed frame into a displayed,
 * optionally filtered and annotated image. Static helpers list matching devices, their media types
 * and analog TV standards. Initialize chains camera, optional conversion filters, an ARGB32 sample
 * grabber and the default renderer, then sizes the panel and overlay bitmaps from the grabber's
 * negotiated format. During streaming, BufferCB runs for every frame on a DirectShow thread and
 * acts on flags that UI-thread calls such as CaptureNow, ExportNow, DocumentNow, onMeasuring and
 * isLiveFrozen have set. CloseCamera and Dispose stop the graph and release it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using DirectShowLib;
using Microsoft.Win32;
using System.Drawing;
using System.Threading;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.model;
using System.Windows.Forms;
using System.Drawing.Imaging;
using AForge.Imaging.Filters;
using com.calnodex.AdvRtMonitor.imaging.filters;
using AForge.Imaging;

namespace com.calnodex.AdvRtMonitor.controller
{
    /// <summary>
    /// Implements ISampleGrabberCB so the grabber can hand every frame to BufferCB. StartCamera
    /// builds the graph through Initialize and then runs it. Dispose tears down both the graph and
    /// the two bitmaps that BufferCB draws into.
    /// </summary>
    public class CameraController : ISampleGrabberCB, IDisposable
    {
        /// <summary>
        /// Win32 values for SetWindowPos. HWND_TOPMOST raises the window above all non-topmost
        /// windows, and the flag mix used below keeps its size and position while making it
        /// visible.
        /// </summary>
        static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        const UInt32 SWP_NOSIZE   = 0x0001;
        const UInt32 SWP_NOMOVE   = 0x0002;
        const UInt32 SWP_SHOWWINDOW = 0x0040;

        /// <summary>
        /// True only while the TIS property dialog opened by InitCameraDisplay is showing. A second
        /// call during that time only brings the open dialog to the front instead of opening
        /// another one.
        /// </summary>
        private bool showProperty = false;
        /// <summary>
        /// Static because TopMostThread, a static method running on its own thread, builds the
        /// dialog caption from it.
        /// </summary>
        private static string deviceName = "";
        /// <summary>
        /// Device last matched by the static SelectCaptureDevice(string). It is shared by all
        /// instances and overwritten on every successful lookup.
        /// </summary>
        private static DsDevice device = null;               

        #region win32 api및 COM 루틴들

        [DllImport("user32.dll")]
        static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, UInt32 uFlags);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);


        /// <summary>
        /// OLE call that shows a modal property-sheet frame for one object. InitCameraAdjustment
        /// passes the camera filter and the page CLSID array that ISpecifyPropertyPages returned.
        /// </summary>
        [DllImport("oleaut32.dll")]
        static public extern int OleCreatePropertyFrame
                     (IntPtr hwndOwner,
                      int x,
                      int y,
                      [MarshalAs(UnmanagedType.LPWStr)] string lpszCaption,
                      int cObjects,
                      [MarshalAs(UnmanagedType.Interface, ArraySubType = UnmanagedType.IUnknown)]
                      ref object ppUnk,
                      int cPages,
                      IntPtr lpPageClsID,
                      int lcid,
                      int dwReserved,
                      IntPtr lpvReserved);

        // Marshal.ReleaseComObject throws for objects that are not COM objects, so those are skipped.
        static void ReleaseComObject(object o) { if (Marshal.IsComObject(o)) Marshal.ReleaseComObject(o); }

        /// <summary>
        /// Graph of the running camera. It is null before Initialize and after CloseCamera.
        /// ConnectCrossBar adds filters to it, so it must already be set when that method runs.
        /// </summary>
        public IGraphBuilder pGraphBuilder { get; set; }
        #endregion

        #region 카메라 연결 관련

        // 지원하는 장치들
        public List<CameraDevice> SupportedCameraDevices { get; set; }
        /// <summary>
        /// Filled by Initialize. SelectedCameraFormat indexes into it but is only recorded;
        /// SetCameraFormat picks the applied format from the configuration directly.
        /// </summary>
        public List<CameraFormat> SupportedCameraFormats { get; set; }

        // 선택된 장치
        public int SelectedCameraDevice { get; set; } 
        /// <summary>
        /// -1 means no format. Initialize sets it to the index of the first entry matching the
        /// configured subtype and size, or to 0 when entries exist but none match.
        /// </summary>
        public int SelectedCameraFormat { get; set; }

        /// <summary>
        /// Set by StartCamera once the graph runs and cleared by StopCamera. CloseCamera on its own
        /// leaves it unchanged.
        /// </summary>
        public bool isStarted { get; set; }

        #endregion

        /// <summary>
        /// Written by SetCameraFormat and then overwritten by SaveSizeInfo from the grabber's
        /// connected type. BufferCB wraps each frame buffer with these values, so they must
        /// describe the ARGB32 frames the grabber delivers.
        /// </summary>
        public int cameraWidth { get; set; }
        public int cameraHeight { get; set; }
        /// <summary>
        /// Multipliers Initialize applies to the camera size to size the panel and video window.
        /// The constructor sets both to 1.
        /// </summary>
        public float scaleX { get; set; }
        public float scaleY { get; set; }
        /// <summary>
        /// Bytes per row, computed as width × bytes per pixel. For example, a 640-pixel ARGB32
        /// frame gives 640 × (32 / 8) = 2560.
        /// </summary>
        public int cameraStride { get; set; }




        string devGUID = string.Empty; 

        // 그래프를 그리기 위한 변수들

        PictureBox panel;
        /// <summary>
        /// Copy of the latest frame made by BufferCB before any frozen image or overlay is painted
        /// on it. GetPixel and CameraImage therefore see live camera pixels even while the display
        /// is frozen. Every read and write goes through imageLock.
        /// </summary>
        Bitmap bmpOriginalImage = null;
        readonly object imageLock = new object();

        /// <summary>
        /// Snapshot shown while frozen. BufferCB copies a frame into it when saveFrozenScreen is
        /// set, and paints it over each new frame while useFrozenScreen is set. InitializeGraphics
        /// allocates it at the camera size.
        /// </summary>
        Bitmap bmpFrozenScreen = null;
        /// <summary>
        /// Canvas OverlayRenderer draws the measurement objects on each frame. BufferCB then flips
        /// it vertically onto the frame.
        /// </summary>
        Bitmap bmpOverlayScreen = null;



        /// <summary>
        /// Capture requests set from the UI thread and read by BufferCB on the streaming thread.
        /// captureNow is a one-shot request; captureEveryFrame stays on until StopCapture.
        /// </summary>
        bool captureNow, captureBatch;
        bool captureEveryFrame;
        /// <summary>
        /// Pending save and export requests. BufferCB clears each one after handing its element to
        /// the writer.
        /// </summary>
        bool saveDocument, exportImage, exportWithData; 
        
        /// <summary>
        /// saveFrozenScreen asks the next frame to store itself in bmpFrozenScreen. useFrozenScreen
        /// makes every later frame show that stored picture instead.
        /// </summary>
        bool saveFrozenScreen, useFrozenScreen;
        bool livefrozen;
        bool onmeasuring;
        /// <summary>
        /// Entering measuring mode with PauseOnMeasuring set freezes the view on the next frame. If
        /// the view is already live-frozen, the existing snapshot is kept. Leaving measuring mode
        /// unfreezes only when the view is not live-frozen. Example: freeze, start measuring, stop
        /// measuring; useFrozenScreen stays true because livefrozen is still set.
        /// </summary>
        public bool onMeasuring
        {
            get { return onmeasuring; }
            set
            {
                onmeasuring = value;
                if (!onmeasuring && !livefrozen)
                    useFrozenScreen = false;
                if (onmeasuring && config.PauseOnMeasuring)
                {
                    useFrozenScreen = true;
                    if (!livefrozen) saveFrozenScreen = true;
                }
            }
        }
        /// <summary>
        /// Freezing always takes a fresh snapshot on the next frame. Unfreezing keeps the frozen
        /// picture while measuring is on, and only clears it once onMeasuring is false.
        /// </summary>
        public bool isLiveFrozen
        {
            get { return livefrozen; }
            set
            {
                livefrozen = value;
                if (!livefrozen && !onMeasuring)
                    useFrozenScreen = false;

                if (livefrozen)
                {
                    useFrozenScreen = true;
                    saveFrozenScreen = true;
                }
            }
        }
        /// <summary>
        /// Singleton configuration. Its device name, subtype GUID, screen size and TV mode drive
        /// Initialize, and its presets and overlay settings are read on every frame.
        /// </summary>
        Configurations config;
        ImageWriter imageWriter;
        ImageFilterProperties filters;
        /// <summary>
        /// BufferCB reloads this from config.Presets at the start of every frame, so switching
        /// presets shows on the next frame.
        /// </summary>
        com.calnodex.AdvRtMonitor.model.Preset preset;

        public float Brightness { get; set; }
        public float Contrast { get; set; }

        ImagingController imagingController;

        /// <summary>
        /// A copy of the last frame, since the streaming thread replaces and disposes the frame
        /// itself on the next one.
        /// </summary>
        public Bitmap CameraImage
        {
            get
            {
                lock (imageLock)
                {
                    // Cloned under the lock, so the caller owns the returned bitmap and must
                    // dispose it. Returns null before the first frame arrives.
                    return bmpOriginalImage == null ? null : (Bitmap)bmpOriginalImage.Clone();
                }
            }
        }

        /// <summary>
        /// Derived from the interval between the two most recent BufferCB calls. StopCamera resets
        /// it to 0.
        /// </summary>
        public double FPS { get; private set; }
        public Point CurrentMousePosition { get; set; }
        /// <summary>
        /// Measurement state drawn on each frame. BufferCB copies it into captured elements, and
        /// new objects take their numbers from MeasuringObjectsSequence.
        /// </summary>
        public MObject CurrentMObject { get; set; }
        public List<MObject> MeasuringObjects { get; set; }
        public Sequence MeasuringObjectsSequence { get; set; }

        string saveFilename = string.Empty;
        string exportFilename = string.Empty;

        /// <summary>
        /// Starting at MinValue makes the first FPS value close to 0, because the first interval
        /// spans the whole time since year 1.
        /// </summary>
        DateTime lastFPS = DateTime.MinValue;

        IntPtr ipImageBuffer = IntPtr.Zero;
        ICaptureGraphBuilder2 pCaptureGraphBuilder2;
        IMediaControl pMediaControl;
        IVideoWindow pVideoWindow;
        ISampleGrabber pSampleGrabber;
        IBaseFilter pCameraFilter;
        IBaseFilter pCrossBar;
        IPin pPinOutCamera;

        IQualProp pQualProp = null;

        /// <summary>
        /// Takes the panel that hosts the video window, the writer that receives captured frames,
        /// and the user's filter switches. A null panel makes Initialize return false. A null
        /// writer or a null filters object skips that stage of BufferCB.
        /// </summary>
        public CameraController(PictureBox panel, ImageWriter iw, ImageFilterProperties filters)
        {
            scaleX = 1.0f;
            scaleY = 1.0f;
            this.config = Configurations.GetInstance();
            // Reads the preset at CurrentPresetIndex. An index outside Presets throws here.
            this.preset = this.config.Presets[this.config.CurrentPresetIndex];
            MeasuringObjectsSequence = new Sequence(1);
            MeasuringObjects = new List<MObject>();
            CurrentMObject = new MObject();
            Brightness = 0.0f;
            Contrast = 1.0f;
            this.panel = panel;
            this.imageWriter = iw;
            this.filters = filters;
            this.FPS = 0d;
        }

        #region 측정객체 추가 루틴들
        /// <summary>
        /// The instance Add methods work on this controller's list and sequence. The static
        /// overloads below let callers add objects to their own list and counter.
        /// </summary>
        public MObject AddPointObject(List<APoint> points)
        {
            return AddPointObject(MeasuringObjects, MeasuringObjectsSequence, points);
        }
        public MObject AddDistanceObject(List<APoint> points)
        {
            return AddDistanceObject(MeasuringObjects, MeasuringObjectsSequence, points);
        }
        public MObject AddAngleObject(List<APoint> points)
        {
            return AddAngleObject(MeasuringObjects, MeasuringObjectsSequence, points);
        }
        public MObject AddCircleObject(List<APoint> points)
        {
            return AddCircleObject(MeasuringObjects, MeasuringObjectsSequence, points);
        }
        public MObject AddCircle3PObject(List<APoint> points)
        {
            return AddCircle3PObject(MeasuringObjects, MeasuringObjectsSequence, points);
        }
        public MObject AddTriangleObject(List<APoint> points)
        {
            return AddTriangleObject(MeasuringObjects, MeasuringObjectsSequence, points);
        }
        public MObject AddRectangleObject(List<APoint> points)
        {
            return AddRectangleObject(MeasuringObjects, MeasuringObjectsSequence, points);
        }
        public MObject AddPolygonObject(List<APoint> points)
        {
            return AddPolygonObject(MeasuringObjects, MeasuringObjectsSequence, points);
        }
        /// <summary>
        /// Builds a label from a type prefix and the next value taken from seq, appends the object
        /// and returns it. Every instance method passes the same sequence, so labels of all kinds
        /// share one counter; a point followed by a distance gets consecutive numbers.
        /// </summary>
        public static MObject AddPointObject(List<MObject> objects, Sequence seq, List<APoint> points)
        {
            MObject rd = new MObject(string.Format("P.{0}", seq.GetSequenceAndIncrease()), points, MeasuringObjectTypes.Point);
            objects.Add(rd);
            return rd;
        }
        public static MObject AddDistanceObject(List<MObject> objects, Sequence seq, List<APoint> points)
        {
            MObject rd = new MObject(string.Format("D.{0}", seq.GetSequenceAndIncrease()), points, MeasuringObjectTypes.Distance);
            objects.Add(rd);
            return rd;
        }
        public static MObject AddAngleObject(List<MObject> objects, Sequence seq, List<APoint> points)
        {
            MObject rd = new MObject(string.Format("A.{0}", seq.GetSequenceAndIncrease()), points, MeasuringObjectTypes.Angle);
            objects.Add(rd);
            return rd;
        }
        public static MObject AddCircleObject(List<MObject> objects, Sequence seq, List<APoint> points)
        {
            MObject rd = new MObject(string.Format("C.{0}", seq.GetSequenceAndIncrease()), points, MeasuringObjectTypes.Circle);
            objects.Add(rd);
            return rd;
        }
        public static MObject AddCircle3PObject(List<MObject> objects, Sequence seq, List<APoint> points)
        {
            MObject rd = new MObject(string.Format("C3.{0}", seq.GetSequenceAndIncrease()), points, MeasuringObjectTypes.Circle3P);
            objects.Add(rd);
            return rd;
        }
        public static MObject AddTriangleObject(List<MObject> objects, Sequence seq, List<APoint> points)
        {
            MObject rd = new MObject(string.Format("T.{0}", seq.GetSequenceAndIncrease()), points, MeasuringObjectTypes.Triangle);
            objects.Add(rd);
            return rd;
        }
        public static MObject AddRectangleObject(List<MObject> objects, Sequence seq, List<APoint> points)
        {
            MObject rd = new MObject(string.Format("R.{0}", seq.GetSequenceAndIncrease()), points, MeasuringObjectTypes.Rectangle);
            objects.Add(rd);
            return rd;
        }
        public static MObject AddPolygonObject(List<MObject> objects, Sequence seq, List<APoint> points)
        {
            // The "Pl." prefix separates polygons from "P." points, and "C3." separates
            // three-point circles from "C." circles.
            MObject rd = new MObject(string.Format("Pl.{0}", seq.GetSequenceAndIncrease()), points, MeasuringObjectTypes.Polygon);
            objects.Add(rd);
            return rd;
        }

        #endregion Measuring 객체 추가 루틴




        #region 검색 및 설정

        /// <summary>
        /// Lists video-input devices whose upper-cased name contains either of two fixed
        /// substrings. Returns null when the system has no video-input device at all, but an empty
        /// list when devices exist and none match. Initialize treats both results as failure.
        /// </summary>
        public static List<CameraDevice> GetSupportedCameraDevices()
        {
            List<CameraDevice> ccs = new List<CameraDevice>();

            DsDevice[] devices = DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice);
            if (devices == null || devices.Length == 0)
                return null;

            // 모든 디바이스들에 대해서 검색을 수행
            foreach (DsDevice device in devices)
            {
                try
                {
                    // Upper-casing the name first makes the substring match case-insensitive.
                    if (device.Name.ToUpper().IndexOf("ACQUCAM") >= 0 || device.Name.ToUpper().IndexOf("JNOFGU") >= 0)
                    {
                        if (device.Name.StartsWith(""))
                        {
                            CameraDevice cc = new CameraDevice();
                            cc.Name = device.Name;
                            cc.ClassId = device.ClassID.ToString();
                            ccs.Add(cc);
                        }
                    }
                }
                catch (FormatException)
                {
                }
            }
            return ccs;
        }

        /// <summary>
        /// Turns a subtype GUID string into its DirectShowLib display name. A malformed string
        /// makes the Guid constructor throw FormatException.
        /// </summary>
        public static string GetCameraFormat(string fmtGUID)
        {
            return DsToString.MediaSubTypeToString(new Guid(fmtGUID));
        }

        /// <summary>
        /// Entry shown for a device. ClassId holds the DsDevice class GUID as text.
        /// </summary>
        public class CameraDevice
        {
            public string Name { get; set; }
            public string ClassId { get; set; }

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// One media type offered by a capture pin. CompareTo orders entries by subtype name only,
        /// so two sizes of the same subtype compare equal. Passing anything that is not a
        /// CameraFormat throws InvalidCastException.
        /// </summary>
        public class CameraFormat : IComparable
        {
            public string DeviceName { get; set; }
            public Guid MediaSubType { get; set; }
            public Rectangle CameraSourceRect { get; set; }
            public Rectangle CameraTargetRect { get; set; }

            /// <summary>
            /// Average frame duration in DirectShow's 100-nanosecond units. For example, 333333
            /// corresponds to about 30 frames per second.
            /// </summary>
            public long AvgTimePerFrame { get; set; }

            public int CompareTo(object obj)
            {
                string ms0 = DirectShowLib.DsToString.MediaSubTypeToString(this.MediaSubType);
                string ms1 = DirectShowLib.DsToString.MediaSubTypeToString(((CameraFormat)obj).MediaSubType);

                return ms0.CompareTo(ms1);
            }

            public override string ToString()
            {
                return CustomMediaType.GetMediaTypeName(MediaSubType) + " " + CameraSourceRect.Width.ToString() + "x" + CameraSourceRect.Height.ToString();
            }
        }

        /// <summary>
        /// Builds a throwaway graph only so the named device's first output pin can enumerate its
        /// media types, then releases everything it created. Only types whose major type is video
        /// are recorded. Returns an empty list when no device matches the name.
        /// </summary>
        public static List<CameraFormat> GetSupportedCameraFormat(string devName)
        {
            // 결과값
            List<CameraFormat> ccs = new List<CameraFormat>();

            // This lookup also stores the matched device in the static field device.
            IBaseFilter cameraFilter = SelectCaptureDevice(devName);
            if (cameraFilter == null)
                return ccs;

            // 최상위 객체
            IGraphBuilder pGraphBuilder = (IGraphBuilder)(new FilterGraph());
            ICaptureGraphBuilder2 pCaptureGraphBuilder2 = (ICaptureGraphBuilder2)(new CaptureGraphBuilder2());

            DsError.ThrowExceptionForHR(pCaptureGraphBuilder2.SetFiltergraph(pGraphBuilder));
            DsError.ThrowExceptionForHR(pGraphBuilder.AddFilter(cameraFilter, "Camera Source"));

            // Only the first output pin is examined. Next fills one type per call and returns a
            // nonzero value once the list is exhausted.
            IPin firstOutput = DsFindPin.ByDirection(cameraFilter, PinDirection.Output, 0);

            IEnumMediaTypes enumMediaTypes = null;
            DsError.ThrowExceptionForHR(firstOutput.EnumMediaTypes(out enumMediaTypes));
            AMMediaType[] mediaTypes = new AMMediaType[1];
            // to parse IP_CAM_SRC supported media type
            while (enumMediaTypes.Next(mediaTypes.Length, mediaTypes, IntPtr.Zero) == 0)
            {
                if (mediaTypes[0].majorType == MediaType.Video)
                {
                    DirectShowLib.VideoInfoHeader vih = new DirectShowLib.VideoInfoHeader();

                    // Reads the format block as a VIDEOINFOHEADER and copies it into vih.
                    Marshal.PtrToStructure(mediaTypes[0].formatPtr, vih);

                    CameraFormat cc = new CameraFormat();
                    try
                    {
                        cc.DeviceName = devName;
                    }
                    catch (Exception)
                    {
                    }
                    cc.MediaSubType = mediaTypes[0].subType;
                    // An empty source rectangle means the whole image, so the size comes from the
                    // bitmap header. Heights are negative for top-down images, hence Math.Abs; a
                    // header of 640 × -480 gives 0,0,640,480.
                    if (vih.SrcRect.Equals(new Rectangle(0,0,0,0)))
                        cc.CameraSourceRect = new Rectangle(0,0,Math.Abs(vih.BmiHeader.Width),Math.Abs(vih.BmiHeader.Height));
                    else
                        cc.CameraSourceRect = vih.SrcRect;

                    if (vih.TargetRect.Equals(new Rectangle(0, 0, 0, 0)))
                        cc.CameraTargetRect = new Rectangle(0, 0, Math.Abs(vih.BmiHeader.Width), Math.Abs(vih.BmiHeader.Height));
                    else
                        cc.CameraTargetRect = vih.TargetRect;

                    cc.AvgTimePerFrame = vih.AvgTimePerFrame;
                    ccs.Add(cc);
                }
                // Every type returned by Next belongs to the caller and is freed, whether or not
                // it was recorded.
                DsUtils.FreeAMMediaType(mediaTypes[0]);
            }
            // Releases the enumerator, pin, filter, graph and builder, and nulls each local.
            ReleaseComObject(enumMediaTypes);
            if (firstOutput != null)
                ReleaseComObject(firstOutput);
            firstOutput = null;

            if (cameraFilter != null)
                ReleaseComObject(cameraFilter);
            cameraFilter = null;

            if (pGraphBuilder != null)
                ReleaseComObject(pGraphBuilder);
            pGraphBuilder = null;

            if (pCaptureGraphBuilder2 != null)
                ReleaseComObject(pCaptureGraphBuilder2);
            pCaptureGraphBuilder2 = null;

            return ccs;
        }

        /// <summary>
        /// Instance variant used by Initialize. It finds the device through SelectedCameraDevice
        /// and records every enumerated type, not only video ones. AvgTimePerFrame is left at 0.
        /// </summary>
        List<CameraFormat> GetSupportedCameraFormat()
        {
            // 결과값
            List<CameraFormat> ccs = new List<CameraFormat>();

            // rule-out : 선택된 장치가 없으면
            if (this.SelectedCameraDevice == -1)
            {
                return ccs;
            }
            IBaseFilter cameraFilter = SelectCaptureDevice();
            if (cameraFilter == null)
                return ccs;

            // 최상위 객체
            IGraphBuilder pGraphBuilder = (IGraphBuilder)(new FilterGraph());
            ICaptureGraphBuilder2 pCaptureGraphBuilder2 = (ICaptureGraphBuilder2)(new CaptureGraphBuilder2());

            DsError.ThrowExceptionForHR(pCaptureGraphBuilder2.SetFiltergraph(pGraphBuilder));
            DsError.ThrowExceptionForHR(pGraphBuilder.AddFilter(cameraFilter, "Camera Source"));

            IPin firstOutput = DsFindPin.ByDirection(cameraFilter, PinDirection.Output, 0);

            IEnumMediaTypes enumMediaTypes = null;
            DsError.ThrowExceptionForHR(firstOutput.EnumMediaTypes(out enumMediaTypes));
            AMMediaType[] mediaTypes = new AMMediaType[1];
            // to parse IP_CAM_SRC supported media type
            while (enumMediaTypes.Next(mediaTypes.Length, mediaTypes, IntPtr.Zero) == 0)
            {
                DirectShowLib.VideoInfoHeader vih = new DirectShowLib.VideoInfoHeader();

                Marshal.PtrToStructure(mediaTypes[0].formatPtr, vih);

                CameraFormat cc = new CameraFormat();
                try
                {
                    // If looking up the selected device's name fails, DeviceName stays null and
                    // enumeration continues.
                    cc.DeviceName = SupportedCameraDevices[SelectedCameraDevice].Name;
                }
                catch (Exception)
                {
                }
                cc.MediaSubType = mediaTypes[0].subType;
                if (vih.SrcRect.Equals(new Rectangle(0, 0, 0, 0)))
                    cc.CameraSourceRect = new Rectangle(0, 0, Math.Abs(vih.BmiHeader.Width), Math.Abs(vih.BmiHeader.Height));
                else
                    cc.CameraSourceRect = vih.SrcRect;

                if (vih.TargetRect.Equals(new Rectangle(0, 0, 0, 0)))
                    cc.CameraTargetRect = new Rectangle(0, 0, Math.Abs(vih.BmiHeader.Width), Math.Abs(vih.BmiHeader.Height));
                else
                    cc.CameraTargetRect = vih.TargetRect;
                // Writes each entry's ToString text to the console.
                Console.WriteLine(cc);
                ccs.Add(cc);
                DsUtils.FreeAMMediaType(mediaTypes[0]);
            }
            ReleaseComObject(enumMediaTypes);
            if (firstOutput != null)
                ReleaseComObject(firstOutput);
            firstOutput = null;

            if (cameraFilter != null)
                ReleaseComObject(cameraFilter);
            cameraFilter = null;

            if (pGraphBuilder != null)
                ReleaseComObject(pGraphBuilder);
            pGraphBuilder = null;

            if (pCaptureGraphBuilder2 != null)
                ReleaseComObject(pCaptureGraphBuilder2);
            pCaptureGraphBuilder2 = null;

            return ccs;
        }

        /// <summary>
        /// Lists analog TV standards only for a device that has an analog video input pin. Returns
        /// an empty list for an unknown name, a device without that pin, or a failed decoder query.
        /// The direct cast throws InvalidCastException if the filter does not expose
        /// IAMAnalogVideoDecoder.
        /// </summary>
        public static List<AnalogVideoStandard> GetSupportedTvFormat(string devName)
        {
            List<AnalogVideoStandard> ccs = new List<AnalogVideoStandard>();

            IBaseFilter cameraFilter = SelectCaptureDevice(devName);
            if (cameraFilter == null)
                return ccs;

            IPin pinAnalog = DsFindPin.ByCategory(cameraFilter, PinCategory.AnalogVideoIn, 0);
            if (pinAnalog != null)
            {
                com.calnodex.AdvRtMonitor.Configurations cfg = com.calnodex.AdvRtMonitor.Configurations.GetInstance();
                AnalogVideoStandard tvModes = AnalogVideoStandard.None;
                // A result of 0 is S_OK; any other result leaves the list empty.
                if (((IAMAnalogVideoDecoder)cameraFilter).get_AvailableTVFormats(out tvModes) == 0)
                {
                    ccs = getAvailableTVFormat(tvModes);
                }
                ReleaseComObject(pinAnalog);
            }
            ReleaseComObject(cameraFilter);

            return ccs;
        }

        /// <summary>
        /// Expands the AnalogVideoStandard bit mask into one entry per set bit, in the order NTSC,
        /// PAL, then SECAM. For example, a mask of 0x00000011 sets bits 0x1 and 0x10 and yields
        /// NTSC_M and PAL_B.
        /// </summary>
        static List<AnalogVideoStandard> getAvailableTVFormat(AnalogVideoStandard modes)
        {
            List<AnalogVideoStandard> ltv = new List<AnalogVideoStandard>();

            if (((int)modes & 0x00000001) == 0x00000001)
            {
                ltv.Add(AnalogVideoStandard.NTSC_M);
            }
            if (((int)modes & 0x00000004) == 0x00000004)
            {
                ltv.Add(AnalogVideoStandard.NTSC_433);
            }
            if (((int)modes & 0x00000002) == 0x00000002)
            {
                ltv.Add(AnalogVideoStandard.NTSC_M_J);
            }
            if (((int)modes & 0x00000800) == 0x00000800)
            {
                ltv.Add(AnalogVideoStandard.PAL_60);
            }
            if (((int)modes & 0x00000010) == 0x00000010)
            {
                ltv.Add(AnalogVideoStandard.PAL_B);
            }
            if (((int)modes & 0x00000020) == 0x00000020)
            {
                ltv.Add(AnalogVideoStandard.PAL_D);
            }
            if (((int)modes & 0x00000040) == 0x00000040)
            {
                ltv.Add(AnalogVideoStandard.PAL_G);
            }
            if (((int)modes & 0x00000080) == 0x00000080)
            {
                ltv.Add(AnalogVideoStandard.PAL_H);
            }
            if (((int)modes & 0x00000100) == 0x00000100)
            {
                ltv.Add(AnalogVideoStandard.PAL_I);
            }
            if (((int)modes & 0x00000200) == 0x00000200)
            {
                ltv.Add(AnalogVideoStandard.PAL_M);
            }
            if (((int)modes & 0x00000400) == 0x00000400)
            {
                ltv.Add(AnalogVideoStandard.PAL_N);
            }
            if (((int)modes & 0x00100000) == 0x00100000)
            {
                ltv.Add(AnalogVideoStandard.PAL_N_COMBO);
            }
            if (((int)modes & 0x00001000) == 0x00001000)
            {
                ltv.Add(AnalogVideoStandard.SECAM_B);
            }
            if (((int)modes & 0x00002000) == 0x00002000)
            {
                ltv.Add(AnalogVideoStandard.SECAM_D);
            }
            if (((int)modes & 0x00004000) == 0x00004000)
            {
                ltv.Add(AnalogVideoStandard.SECAM_G);
            }
            if (((int)modes & 0x00008000) == 0x00008000)
            {
                ltv.Add(AnalogVideoStandard.SECAM_H);
            }
            if (((int)modes & 0x00010000) == 0x00010000)
            {
                ltv.Add(AnalogVideoStandard.SECAM_K);
            }
            if (((int)modes & 0x00020000) == 0x00020000)
            {
                ltv.Add(AnalogVideoStandard.SECAM_K1);
            }
            if (((int)modes & 0x00040000) == 0x00040000)
            {
                ltv.Add(AnalogVideoStandard.SECAM_L);
            }
            if (((int)modes & 0x00080000) == 0x00080000)
            {
                ltv.Add(AnalogVideoStandard.SECAM_L1);
            }
            return ltv;
        }
        /// <summary>
        /// 0x7 is the union of the three NTSC bits tested above: 0x1, 0x2 and 0x4.
        /// </summary>
        static bool supportNTSC(AnalogVideoStandard modes)
        {
            if (((int)modes & 0x00000007) != 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 0x00100FF0 covers the PAL bits 0x10 through 0x800 plus 0x100000, the same bits tested
        /// for PAL above. A mask of 0x20 alone returns true.
        /// </summary>
        static bool supportPAL(AnalogVideoStandard modes)
        {
            if (((int)modes & 0x00100FF0) != 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 0x000FF000 covers the SECAM bits 0x1000 through 0x80000 tested above.
        /// </summary>
        static bool supportSECAM(AnalogVideoStandard modes) 
        {
            if (((int)modes & 0x000FF000) != 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Binds the first video-input device whose name equals deviceName exactly and returns it
        /// as an IBaseFilter. Returns null when there are no devices or no match. The caller owns
        /// the returned COM object and releases it.
        /// </summary>
        private static IBaseFilter SelectCaptureDevice(string deviceName)
        {
            // 캡쳐 장치 초기화 수행
            DsDevice[] devices = DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice);
            DsDevice capDevice = null;
            if (devices == null || devices.Length == 0)
                return null;

            foreach (DsDevice device in devices)
            {
                try
                {
                    // 잘못된 이름으로 선택되면 예외가 발생하기 때문에
                    if (device.Name.Equals(deviceName))
                    {
                        capDevice = device;
                        break;
                    }
                }
                catch (FormatException)
                {
                }
            }

            if (capDevice == null)
                return null;

            // 카메라 필터를 보고 지원하는 포맷 (YUV 또는 RGB 32bits)
            object camera = null;
            Guid iid = typeof(IBaseFilter).GUID;

            // Binding the moniker creates the filter instance, and iid requests the IBaseFilter
            // interface.
            capDevice.Mon.BindToObject(null, null, ref iid, out camera);
            device = capDevice;
            return (IBaseFilter)camera;
        }

        /// <summary>
        /// Instance variant. It looks up SupportedCameraDevices[SelectedCameraDevice], turning -1
        /// into 0. If that name is no longer present, it falls back to the first video-input
        /// device, so it returns a filter whenever any device exists.
        /// </summary>
        private IBaseFilter SelectCaptureDevice()
        {
            if (SupportedCameraDevices == null || SupportedCameraDevices.Count == 0)
                return null;

            // 캡쳐 장치 초기화 수행
            DsDevice[] devices = DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice);
            DsDevice capDevice = null;
            if (devices == null || devices.Length == 0)
                return null;

            if (SelectedCameraDevice == -1)
                SelectedCameraDevice = 0;

            string deviceName = SupportedCameraDevices[SelectedCameraDevice].Name;
            foreach (DsDevice device in devices)
            {
                try
                {
                    // 잘못된 이름으로 선택되면 예외가 발생하기 때문에
                    if (device.Name.Equals(deviceName))
                    {
                        capDevice = device;
                        break;
                    }
                }
                catch (FormatException)
                {
                }
            }

            // The fallback repeats the enumeration and takes its first entry.
            if (capDevice == null)
                capDevice = DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice)[0];

            if (capDevice == null)
                return null;
            // 카메라 필터를 보고 지원하는 포맷 (YUV 또는 RGB 32bits)
            object camera = null;
            Guid iid = typeof(IBaseFilter).GUID;

            capDevice.Mon.BindToObject(null, null, ref iid, out camera);

            return (IBaseFilter)camera;
        }

        // for sensoray (need grabber sample)
        private bool ConnectCrossBar(IBaseFilter filter)
        {
            // Only runs for a filter with an analog input pin. Tries each crossbar device in turn:
            // binds it, finds its output pin by fixed name, adds it to the graph and connects that
            // pin to the analog input. The first crossbar that connects is kept in pCrossBar; each
            // failure is removed and released. Returns false when nothing connects, which makes
            // Initialize fail.
            Guid iid = typeof(IBaseFilter).GUID;
            FilterInfo info;
            filter.QueryFilterInfo(out info);

            IPin pinVideoOut = DsFindPin.ByCategory(filter, PinCategory.VideoPort, 0);
            IPin pinAnalog = DsFindPin.ByCategory(filter, PinCategory.AnalogVideoIn, 0);
            if (pinAnalog != null)
            {
                object crossbar = null;
                DsDevice[] devices = DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.AMKSCrossbar);
                foreach (DsDevice device in devices)
                {
                    device.Mon.BindToObject(null, null, ref iid, out crossbar);
                    if (crossbar != null)
                    {
                        // Replaces the VideoPort pin found above with the crossbar's named output
                        // pin.
                        pinVideoOut = DsFindPin.ByName((IBaseFilter)crossbar, "0: Video Decoder Out");
                        if (pinVideoOut != null)
                        {
                            if (pGraphBuilder.AddFilter((IBaseFilter)crossbar, "CrossBar") >= 0)
                            {
                                // Connect, unlike ConnectDirect, may insert intermediate filters
                                // between the two pins.
                                if (pGraphBuilder.Connect(pinVideoOut, pinAnalog) >= 0)
                                {                                        
                                    pCrossBar = (IBaseFilter)crossbar;
                                    return true;
                                }
                            }
                        }
                        pGraphBuilder.RemoveFilter((IBaseFilter)crossbar);
                        ReleaseComObject(crossbar);
                        crossbar = null;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the capture pin's stream capability whose subtype equals the configured GUID and
        /// whose size equals the configured screen size. Applies it with SetFormat and records
        /// width, height and stride. Initialize calls this before the camera filter is added to the
        /// graph or any pin is connected.
        /// </summary>
        private void SetCameraFormat(IBaseFilter cameraFilter)
        {
            object _ppint = null;
            IAMStreamConfig streamConfig = null;
            try
            {
                // A null or malformed GUID string throws here. The catch-all then leaves the
                // device in its default format and the size fields unchanged.
                Guid devGUID = new Guid(config.CaptureDeviceGuid);
                DsError.ThrowExceptionForHR(pCaptureGraphBuilder2.FindInterface(PinCategory.Capture, MediaType.Video, cameraFilter, typeof(IAMStreamConfig).GUID, out _ppint));

                int width = config.CaptureScreenSize.Width;
                int height = config.CaptureScreenSize.Height;

                streamConfig = _ppint as IAMStreamConfig;
                if (streamConfig != null)
                {
                    // count is the number of capabilities. size is the byte size of the caps
                    // structure that GetStreamCaps fills.
                    int count, size;
                    streamConfig.GetNumberOfCapabilities(out count, out size);

                    for (int i = 0; i < count; ++i)
                    {
                        AMMediaType streamFormat = new AMMediaType();
                        VideoStreamConfigCaps videoCaps = new VideoStreamConfigCaps();

                        // GetFormat only reads the current format, which is freed straight away.
                        // GetStreamCaps(i) drives the loop.
                        DsError.ThrowExceptionForHR(streamConfig.GetFormat(out streamFormat));
                        DsUtils.FreeAMMediaType(streamFormat);
                        DsError.ThrowExceptionForHR(streamConfig.GetStreamCaps(i, out streamFormat, videoCaps));

                        if (streamFormat.majorType == MediaType.Video && streamFormat.subType == devGUID)
                        {
                            DirectShowLib.VideoInfoHeader vih = new DirectShowLib.VideoInfoHeader();
                            Marshal.PtrToStructure(streamFormat.formatPtr, vih);

                            // A capability matches when either the source rectangle's right and
                            // bottom or the absolute header size equal the configured size. For
                            // example, a configured 1280 × 720 matches a header of 1280 × -720.
                            if ((vih.SrcRect.right == width && vih.SrcRect.bottom == height) || (Math.Abs(vih.BmiHeader.Width) == width && Math.Abs(vih.BmiHeader.Height) == height))
                            {
                                DsError.ThrowExceptionForHR(streamConfig.SetFormat(streamFormat));
                                if (vih.SrcRect.Equals(new Rectangle(0, 0, 0, 0)))
                                {
                                    this.cameraWidth = Math.Abs(vih.BmiHeader.Width);
                                    this.cameraHeight = Math.Abs(vih.BmiHeader.Height);
                                    // With a 16-bit type at width 1280, the stride is 1280 × (16 /
                                    // 8) = 2560. SaveSizeInfo later replaces all three values with
                                    // the grabber's ARGB32 values.
                                    this.cameraStride = this.cameraWidth * (vih.BmiHeader.BitCount / 8);
                                }
                                else
                                {
                                    this.cameraWidth = Math.Abs(vih.SrcRect.right - vih.SrcRect.left);
                                    this.cameraHeight = Math.Abs(vih.SrcRect.bottom - vih.SrcRect.top);
                                    this.cameraStride = this.cameraWidth * (vih.BmiHeader.BitCount / 8);
                                }


                                // Freed here because the break skips the free at the end of the
                                // loop body.
                                DsUtils.FreeAMMediaType(streamFormat);
                                break;
                            }
                        }
                        DsUtils.FreeAMMediaType(streamFormat);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (streamConfig != null)
                    ReleaseComObject(streamConfig);
                streamConfig = null;
            }            
        }

        /// <summary>
        /// Restricts the grabber's input to ARGB32 video with a VIDEOINFO format block, so the
        /// later Connect must reach that type. SetCallback mode 1 selects BufferCB; mode 0 would
        /// select SampleCB. Returns the same grabber it was given.
        /// </summary>
        public ISampleGrabber GetSampleGrabber(ISampleGrabber sampleGrabber)
        {
            // AMMediaType을 비디오로 설정
            AMMediaType media = new AMMediaType();
            media.majorType = MediaType.Video;
            media.subType = MediaSubType.ARGB32;
            media.formatType = FormatType.VideoInfo;
            DsError.ThrowExceptionForHR(sampleGrabber.SetMediaType(media));
            DsUtils.FreeAMMediaType(media);
            media = null;

            // SampleGrabber의 설정
            DsError.ThrowExceptionForHR(sampleGrabber.SetCallback(this, 1));
            return sampleGrabber;
        }

        #endregion

        #region 카메라 그랩 초기화

        /// <summary>
        /// Returns false without building anything when there is no panel to host the video window,
        /// when no supported device exists, or when crossbar setup fails. Otherwise it builds and
        /// wires the whole graph in this order: device and format selection, camera filter,
        /// optional converters, grabber, renderer, then window.
        /// </summary>
        public bool Initialize()
        {
            // display 함수에 핸들을 넘겨주지 않았으면 초기화하지 않음
            if (panel == null)
                return false;

            // rule-out : 초기화 변수들
            int hr;
            Guid devGUID = Guid.Empty;
            // A null configured subtype leaves devGUID empty, which matches no format below.
            if (config.CaptureDeviceGuid != null) devGUID = new Guid(config.CaptureDeviceGuid);

            // The selections and graph reference are reset before enumeration, so an early return
            // leaves no earlier values behind.
            this.SelectedCameraDevice = -1;
            this.SelectedCameraFormat = -1;
            this.pGraphBuilder = null;

            this.SupportedCameraDevices = GetSupportedCameraDevices();
            if (this.SupportedCameraDevices == null || this.SupportedCameraDevices.Count == 0)
                return false;

            // Falls back to the first supported device when the configured name is absent.
            this.SelectedCameraDevice = 0;
            for (int i = 0; i < this.SupportedCameraDevices.Count; i++)
            {
                if (this.SupportedCameraDevices[i].Name.Equals(config.CaptureDeviceName))
                {
                    this.SelectedCameraDevice = i;
                    break;
                }
            }

            // check supported formats
            this.SupportedCameraFormats = GetSupportedCameraFormat();

            // Picks the first format that matches the configured subtype, width and height,
            // otherwise index 0. For example, a 1280 × 720 configuration selects that entry even
            // when a 640 × 480 entry of the same subtype is listed before it.
            if (this.SupportedCameraFormats != null && this.SupportedCameraFormats.Count > 0)
            {
                this.SelectedCameraFormat = 0;
                for (int i = 0; i < this.SupportedCameraFormats.Count; i++)
                {
                    if (this.SupportedCameraFormats[i].MediaSubType == devGUID)
                    {
                        if (this.SupportedCameraFormats[i].CameraSourceRect.Width == config.CaptureScreenSize.Width)
                        {
                            if (this.SupportedCameraFormats[i].CameraSourceRect.Height == config.CaptureScreenSize.Height)
                            {
                                this.SelectedCameraFormat = i;
                                break;
                            }
                        }
                    }
                }
            }

            // 카메라 필터 획득
            this.pCameraFilter = SelectCaptureDevice();
            // Binds the selected device's filter. It is null only when no video-input device
            // exists at all.
            if (this.pCameraFilter == null)
            {
                return false;
            }

            // 최상위 객체
            pGraphBuilder = (IGraphBuilder)(new FilterGraph());
            // IMediaControl comes from the same graph object.
            pMediaControl = (IMediaControl)pGraphBuilder;
            pCaptureGraphBuilder2 = (ICaptureGraphBuilder2)(new CaptureGraphBuilder2());

            // 초기
            hr = pCaptureGraphBuilder2.SetFiltergraph(pGraphBuilder);
            DsError.ThrowExceptionForHR(hr);

            // 포맷 선택
            SetCameraFormat(pCameraFilter);

            // 캡쳐 그래프 빌더 연결
            hr = pGraphBuilder.AddFilter(this.pCameraFilter, "Camera Source");
            DsError.ThrowExceptionForHR(hr);

            // Devices with an analog video input need a crossbar feeding that pin. If none
            // connects, Initialize returns false.
            if (DsFindPin.ByCategory(pCameraFilter, PinCategory.AnalogVideoIn, 0) != null)
            {
                if (!this.ConnectCrossBar(this.pCameraFilter))
                {
                    return false;
                }

                // The configured TV mode string must be an AnalogVideoStandard member name. Parse
                // errors and decoder failures are ignored, and the device keeps its current
                // standard.
                if ( config.CaptureTvMode != null && config.CaptureTvMode.Length > 0)
                {
                    try
                    {
                        AnalogVideoStandard standard = (AnalogVideoStandard)Enum.Parse(typeof(AnalogVideoStandard), config.CaptureTvMode);
                        if (standard != AnalogVideoStandard.None)
                        {
                            IAMAnalogVideoDecoder decoder = (IAMAnalogVideoDecoder)pCameraFilter;
                            if (decoder != null)
                            {
                                decoder.put_TVFormat(standard);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // YUV2, YV12, YUYV
            // integrated IAT Yuv codec?
            if (needIATYUVFilter())
            {
                // YUV path: camera output, then the YUV filter, then a colour space converter
                // whose output pin the grabber connects to. If any step throws, the catch attaches
                // the grabber to the camera output instead.
                try
                {
                    IBaseFilter iatyuv = (IBaseFilter) Activator.CreateInstance(Type.GetTypeFromCLSID( new Guid("{4CB4FBB2-1342-48FE-8129-5A7C4706D60C}")));

                    hr = this.pGraphBuilder.AddFilter(iatyuv, "IAT Yuv");
                    DsError.ThrowExceptionForHR(hr);

                    IPin output = DsFindPin.ByDirection(this.pCameraFilter, PinDirection.Output, 0);
                    IPin input = DsFindPin.ByDirection(iatyuv, PinDirection.Input, 0);
                    this.pGraphBuilder.ConnectDirect(output, input, null);

                    IBaseFilter colorSpace = (IBaseFilter)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("{1643E180-90F5-11CE-97D5-00AA0055595A}")));

                    hr = this.pGraphBuilder.AddFilter(colorSpace, "Color Space 1");
                    DsError.ThrowExceptionForHR(hr);

                    IPin output2 = DsFindPin.ByDirection(iatyuv, PinDirection.Output, 0);
                    IPin input2 = DsFindPin.ByDirection(colorSpace, PinDirection.Input, 0);
                    this.pGraphBuilder.ConnectDirect(output2, input2, null);

                    this.pPinOutCamera = DsFindPin.ByDirection(colorSpace, PinDirection.Output, 0);
                }
                catch (Exception)
                {
                    this.pPinOutCamera = DsFindPin.ByDirection(this.pCameraFilter, PinDirection.Output, 0);
                    // Rethrows only if the last recorded HRESULT is a failure. Otherwise
                    // construction continues from the camera pin.
                    DsError.ThrowExceptionForHR(hr);
                }
            }
            else if (needDeBayerFilter())
            {
                // Bayer path chosen by subtype: camera output, then the debayer transform, whose
                // output feeds the grabber.
                IBaseFilter debayer = (IBaseFilter)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("{5C4B59E2-82DA-48E4-8237-74C71D946DCC}")));
                hr = this.pGraphBuilder.AddFilter(debayer, "DeBayerTransform");
                DsError.ThrowExceptionForHR(hr);

                FilterInfo filterInfo = new FilterInfo();
                debayer.QueryFilterInfo(out filterInfo);

                IPin pinOut = DsFindPin.ByDirection(pCameraFilter, PinDirection.Output, 0);
                IPin pinIn = DsFindPin.ByDirection(debayer, PinDirection.Input, 0);
                this.pGraphBuilder.ConnectDirect(pinOut, pinIn, null);

                this.pPinOutCamera = DsFindPin.ByDirection(debayer, PinDirection.Output, 0);
                DsError.ThrowExceptionForHR(hr);
            }
            else if (needBayerFilter())
            {
                // Chosen by device name rather than subtype, and checked only when neither subtype
                // test matched: camera output, then the Bayer-to-RGB transform.
                IBaseFilter bayer2rgb = (IBaseFilter)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("{8F17C387-D58B-4105-B2DC-6A2B4235936D}")));
                hr = this.pGraphBuilder.AddFilter(bayer2rgb, "Bayer To RGB");
                DsError.ThrowExceptionForHR(hr);

                FilterInfo filterInfo = new FilterInfo();
                bayer2rgb.QueryFilterInfo(out filterInfo);

                IPin pinOut = DsFindPin.ByDirection(pCameraFilter, PinDirection.Output, 0);
                IPin pinIn = DsFindPin.ByDirection(bayer2rgb, PinDirection.Input, 0);
                this.pGraphBuilder.ConnectDirect(pinOut, pinIn, null);

                this.pPinOutCamera = DsFindPin.ByDirection(bayer2rgb, PinDirection.Output, 0);
                DsError.ThrowExceptionForHR(hr);
                
                // Writes the graph as built so far to a .grf file in the temp folder.
                FilterGraphTools.SaveGraphFile(this.pGraphBuilder, System.IO.Path.Combine(System.IO.Path.GetTempPath(), "test.grf"));
            }
            // no additional filter
            else
            {
                // With no conversion filter, the grabber connects directly to the camera's first
                // output pin.
                this.pPinOutCamera = DsFindPin.ByDirection(this.pCameraFilter, PinDirection.Output, 0);
                DsError.ThrowExceptionForHR(hr);
            }
            // 샘플 그레이버 생성 
            this.pSampleGrabber = new SampleGrabber() as ISampleGrabber;
            // The same grabber object serves as the ISampleGrabber and as the filter added to the
            // graph.
            IBaseFilter grabberFilter = (IBaseFilter)pSampleGrabber;
            // The media type and callback are set before Connect, because the type limits what the
            // grabber's input accepts.
            GetSampleGrabber(this.pSampleGrabber);
            IPin grabberInput = DsFindPin.ByDirection(grabberFilter, PinDirection.Input, 0);
            IPin grabberOutput = DsFindPin.ByDirection(grabberFilter, PinDirection.Output, 0);

            hr = pGraphBuilder.AddFilter(grabberFilter, "Camera Capture");
            DsError.ThrowExceptionForHR(hr);
            // Connect may insert converters between the source pin and the ARGB32-only grabber
            // input.
            hr = pGraphBuilder.Connect(this.pPinOutCamera, grabberInput);
            DsError.ThrowExceptionForHR(hr);

            // The renderer displays what leaves the grabber, through a second colour space
            // converter on the YUV path.
            IBaseFilter videoRenderer = (IBaseFilter)(new VideoRendererDefault());
            hr = this.pGraphBuilder.AddFilter(videoRenderer, "Default Video Renderer");
            DsError.ThrowExceptionForHR(hr);
            // VMR Inputpin
            IPin rendererInput = DsFindPin.ByDirection(videoRenderer, PinDirection.Input, 0);

            // YUV는 칼라스페이스 연결 
            if (needIATYUVFilter())
            {
                // For YUV sources a second colour space converter sits between the grabber and the
                // renderer, and its output becomes the pin connected to the renderer.
                IBaseFilter colorSpace2 = (IBaseFilter)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("{1643E180-90F5-11CE-97D5-00AA0055595A}")));

                hr = this.pGraphBuilder.AddFilter(colorSpace2, "Color Space 2");
                DsError.ThrowExceptionForHR(hr);

                IPin input2 = DsFindPin.ByDirection(colorSpace2, PinDirection.Input, 0);
                this.pGraphBuilder.ConnectDirect(grabberOutput, input2, null);

                grabberOutput = DsFindPin.ByDirection(colorSpace2, PinDirection.Output, 0);
            }

            // 출력핀과 VMR핀 연결
            hr = pGraphBuilder.Connect(grabberOutput, rendererInput);
            DsError.ThrowExceptionForHR(hr);

            // Reads the negotiated grabber format to set the final width, height and stride. This
            // must come after the grabber connection and before InitializeGraphics, so the overlay
            // bitmaps and the buffer wrapping in BufferCB match the delivered frames.
            SaveSizeInfo(pSampleGrabber);

            // 비디오 윈도우 생성
            pVideoWindow = pGraphBuilder as IVideoWindow;
            // The renderer's IQualProp reference is kept and released in CloseCamera.
            pQualProp = videoRenderer as IQualProp;
            
            // 비율 유지 옵션
            IVMRAspectRatioControl aspectRatioControl = videoRenderer as IVMRAspectRatioControl;
            // Letterboxing keeps the image's aspect ratio inside the window when the renderer
            // exposes this VMR interface. Otherwise this step is skipped.
            if (aspectRatioControl != null)
            {
                hr = aspectRatioControl.SetAspectRatioMode(DirectShowLib.VMRAspectRatioMode.LetterBox);
                DsError.ThrowExceptionForHR(hr);
            }

            // For example, 1280 × 720 with both scales at 0.5 gives a 640 × 360 panel and video
            // window.
            int newWidth = (int)(cameraWidth * scaleX);
            int newHeight = (int)(cameraHeight * scaleY);
            panel.Size = new Size(newWidth, newHeight);

            // Makes the renderer window a child of the panel. It is detached again in CloseCamera.
            hr = pVideoWindow.put_Owner(panel.Handle);
            DsError.ThrowExceptionForHR(hr);

            hr = pVideoWindow.put_WindowStyle(WindowStyle.Child | WindowStyle.ClipSiblings | WindowStyle.ClipChildren);
            DsError.ThrowExceptionForHR(hr);
            hr = pVideoWindow.put_Visible(DsHlp.OATRUE);
            DsError.ThrowExceptionForHR(hr);
            hr = pVideoWindow.SetWindowPosition(0, 0, newWidth, newHeight);
            DsError.ThrowExceptionForHR(hr);

            // Forwards the video window's mouse and keyboard messages to the panel, so the panel's
            // handlers keep working over the video.
            hr = pVideoWindow.put_MessageDrain(panel.Handle);
            DsError.ThrowExceptionForHR(hr);

            // The graphics buffers and the ImagingController are created only once every earlier
            // step has succeeded.
            InitializeGraphics();
            imagingController = new ImagingController();

            return true;
        }

        /// <summary>
        /// Allocates the overlay and frozen buffers at the current camera size. Initialize calls it
        /// after SaveSizeInfo has fixed that size.
        /// </summary>
        public void InitializeGraphics()
        {
            bmpOverlayScreen = new Bitmap(cameraWidth, cameraHeight, PixelFormat.Format32bppArgb);
            bmpFrozenScreen = new Bitmap(cameraWidth, cameraHeight, PixelFormat.Format32bppArgb);
        }

        /// <summary>
        /// Disposes both buffers but keeps the references, so BufferCB must not run after this.
        /// Dispose calls it only after CloseCamera has stopped the graph.
        /// </summary>
        public void CloseGraphics()
        {
            if (bmpOverlayScreen != null)
            {
                bmpOverlayScreen.Dispose();
            }

            if (bmpFrozenScreen != null)
            {
                bmpFrozenScreen.Dispose();
            }
        }

        /// <summary>
        /// Initialize builds the graph, InitRuler runs next, and Run starts streaming so BufferCB
        /// begins receiving frames. Returns false without running anything if Initialize fails.
        /// </summary>
        public bool StartCamera()
        {
            if (!Initialize())
            {
                return false;
            }
            InitRuler();
            pMediaControl.Run();

            this.isStarted = true;



            return true;
        }

        /// <summary>
        /// Resets FPS and clears isStarted around CloseCamera.
        /// </summary>
        public void StopCamera()
        {
            FPS = 0;
            CloseCamera();
            this.isStarted = false;
        }

        /// <summary>
        /// Stops the graph first, then hides the video window and detaches it from the panel before
        /// the graph objects are released. Each reference is nulled after release, so a repeated
        /// call skips everything that is already gone.
        /// </summary>
        public void CloseCamera()
        {
            if (pMediaControl != null)
                pMediaControl.Stop();

            // Window Exit
            if (pVideoWindow != null)
            {
                pVideoWindow.put_Visible(OABool.False);
                pVideoWindow.put_Owner(IntPtr.Zero);
            }
            
            if (pGraphBuilder != null)
            {
                ReleaseComObject(pGraphBuilder);
            }
            pGraphBuilder = null;

            if (pSampleGrabber != null)
            {
                ReleaseComObject(this.pSampleGrabber);
            }
            pSampleGrabber = null;

            if (pCameraFilter != null)
            {
                ReleaseComObject(this.pCameraFilter);
            }
            pCameraFilter = null;

            if (pPinOutCamera != null)
            {
                ReleaseComObject(this.pPinOutCamera);
            }
            pPinOutCamera = null;

            if (pQualProp != null)
            {
                ReleaseComObject(this.pQualProp);
            }
            pQualProp = null;

            if (pCrossBar != null)
            {
                ReleaseComObject(this.pCrossBar);
            }
            pCrossBar = null;

            if (pMediaControl != null)
            {
                ReleaseComObject(this.pMediaControl);
            }
            pMediaControl = null;

            if (pVideoWindow != null)
            {
                ReleaseComObject(this.pVideoWindow);
            }
            pVideoWindow = null;

            if (pCaptureGraphBuilder2 != null)
            {
                ReleaseComObject(this.pCaptureGraphBuilder2);
            }
            pCaptureGraphBuilder2 = null;
        }

        #endregion

        #region 이미지 캡쳐 및 변
        /// <summary>
        /// Reads the last copied frame under imageLock, in camera pixel coordinates. Returns
        /// Color.Empty before the first frame. Bitmap.GetPixel throws ArgumentOutOfRangeException
        /// for a point outside the frame.
        /// </summary>
        public Color GetPixel(Point pt)
        {
            lock (imageLock)
            {
                if (bmpOriginalImage == null)
                    return Color.Empty;

                return this.bmpOriginalImage.GetPixel(pt.X, pt.Y);
            }
        }

        /// <summary>
        /// useTIS selects the TIS.Imaging property dialog. Otherwise the DirectShow property pages
        /// of the camera filter are shown.
        /// </summary>
        public void SetCameraProperty()
        {                        
            if (config.useTIS)
            {
                InitCameraDisplay();
            }
            else
            {
                InitCameraAdjustment();
            }
        }

        /// <summary>
        /// Needs a built graph and shows a message box otherwise. A filter with property pages gets
        /// an OLE property frame owned by the panel.
        /// </summary>
        public void InitCameraAdjustment()
        {
            if (this.pCameraFilter == null)
            {
                MessageBox.Show("컴포넌트가 초기화되지 않았습니다.");
                return;
            }

            // A filter without property pages falls back to its compression dialog, if it has one.
            ISpecifyPropertyPages pProp = pCameraFilter as ISpecifyPropertyPages;
            // A filter without ISpecifyPropertyPages falls back to its compression dialog, and to
            // nothing when it has neither.
            if (pProp == null)
            {
                IAMVfwCompressDialogs compressDialog = this.pCameraFilter as IAMVfwCompressDialogs;
                if (compressDialog != null)
                {
                    DsError.ThrowExceptionForHR(compressDialog.ShowDialog(VfwCompressDialogs.Config, IntPtr.Zero));
                }
            }
            else
            {

                // Get the name of the filter from the FilterInfo struct
                FilterInfo filterInfo;
                // QueryFilterInfo returns the filter name used as the caption and adds a reference
                // to the filter's graph, which is released at the end.
                DsError.ThrowExceptionForHR(pCameraFilter.QueryFilterInfo(out filterInfo));

                // Get the propertypages from the property bag
                DsCAUUID _propertyList;
                // GetPages allocates the CLSID array with task memory. It is freed below once the
                // modal frame has closed.
                DsError.ThrowExceptionForHR(pProp.GetPages(out _propertyList));

                // Get parent app object
                object filterObject = pCameraFilter;

                // Create and display the OlePropertyFrame
                DsError.ThrowExceptionForHR(OleCreatePropertyFrame(panel.Handle, 0, 0, filterInfo.achName, 1, ref filterObject, _propertyList.cElems, _propertyList.pElems, 0, 0, IntPtr.Zero));

                // Release COM objects
                Marshal.FreeCoTaskMem(_propertyList.pElems);
                ReleaseComObject(pProp);

                // pGraph is null when the filter is not part of a graph.
                if (filterInfo.pGraph != null)
                {
                    ReleaseComObject(filterInfo.pGraph);
                }
            }
        }

        /// <summary>
        /// If the capture pin supports vertical flipping, sets its video control mode to 0, which
        /// clears every mode flag including flip. Any error, including a filter without
        /// IAMVideoControl, is swallowed.
        /// </summary>
        public void InitCameraFormat()
        {
            try
            {
                IAMVideoControl videoControl = (IAMVideoControl)this.pCameraFilter;

                if (videoControl != null)
                {
                    VideoControlFlags flags;

                    IPin capturePin = DsFindPin.ByCategory(this.pCameraFilter, PinCategory.Capture, 0);
                    DsError.ThrowExceptionForHR(videoControl.GetCaps(capturePin, out flags));

                    if ((flags & VideoControlFlags.FlipVertical) > 0)    // Exists?
                    {
                        DsError.ThrowExceptionForHR(videoControl.GetMode(capturePin, out flags));

                        videoControl.SetMode(capturePin, 0);
                    }
                }
            }
            catch (Exception)
            {
                ;
            }
        }

        /// <summary>
        /// If the property dialog is already open, only raises it to topmost. Otherwise it looks
        /// for the configured device in a TIS imaging control and shows that device's modal
        /// property dialog.
        /// </summary>
        public void InitCameraDisplay()
        {
            if (showProperty)
            {
                string caption = "Device Properties - " + deviceName;
                IntPtr hWnd = FindWindow(null, caption);
                if (hWnd != IntPtr.Zero)
                {
                    SetWindowPos(hWnd, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_SHOWWINDOW);
                }
            }
            else
            {
                // Just before showing the modal dialog, a helper thread starts polling for the
                // dialog by caption so it can be raised above other windows. showProperty stays
                // true while the dialog is open. The control is disposed whether or not a device
                // matched.
                TIS.Imaging.ICImagingControl capture = new TIS.Imaging.ICImagingControl();

                for (int i = 0; i < capture.Devices.Length; i++)
                {
                    // A device matches by exact string equality with the configured name.
                    if (config.CaptureDeviceName == (string)capture.Devices[i])
                    {
                        showProperty = true;
                        deviceName = capture.Devices[i].Name;

                        Thread showTopWindow = new Thread(TopMostThread);
                        showTopWindow.Start();

                        capture.Device = (string)capture.Devices[i];

                        capture.ShowPropertyDialog();

                        showProperty = false;
                        break;
                    }
                }
                capture.Dispose();
            }
        }

        /// <summary>
        /// Polls every 200 ms for the dialog by caption and makes it topmost once found. It gives
        /// up when the elapsed-seconds component passes 5, about six seconds after starting. Reads
        /// the static deviceName, which InitCameraDisplay sets before starting the thread.
        /// </summary>
        static void TopMostThread()
        {
            DateTime dt = DateTime.Now;
            while ((DateTime.Now - dt).Seconds <= 5)
            {
                System.Threading.Thread.Sleep(200);
                string caption = "Device Properties - " + deviceName;
                IntPtr hWnd = FindWindow(null, caption);
                if (hWnd != IntPtr.Zero)
                {
                    SetWindowPos(hWnd, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_SHOWWINDOW);
                    return;
                }
            }
        }
        
        /// <summary>
        /// 영상을 저장하기 위한 비동기 과정을 시작함
        /// </summary>
        public void CaptureNow(bool batch)
        {
            CaptureNow(batch, false);
        }
        
        /// <summary>
        /// Only sets flags that BufferCB acts on, and nothing is written unless the ImageWriter is
        /// started. batch queues the one-shot capture as a timed capture. everyFrame captures every
        /// later frame until StopCapture.
        /// </summary>
        public void CaptureNow(bool batch, bool everyFrame)
        {
            captureNow = true;
            captureBatch = batch;
            captureEveryFrame = everyFrame;
        }

        /// <summary>
        /// Ends continuous capture and has the writer drop its delayed elements. A pending one-shot
        /// captureNow flag stays set.
        /// </summary>
        public void StopCapture()
        {
            this.captureEveryFrame = false;
            imageWriter.RemoveDelayedElements();
        }

        /// <summary>
        /// Consumed by the next frame that has a non-empty filename and a started writer. The
        /// document is always saved with the full measurement data.
        /// </summary>
        public void DocumentNow(string filename)
        {
            this.saveDocument = true;
            this.saveFilename = filename;
            
        }

        /// <summary>
        /// withData adds the preset copy, measurements, cursor, guideline, ruler and depth data to
        /// the exported element. Otherwise only the image is exported.
        /// </summary>
        public void ExportNow(string filename, bool withData)
        {
            this.exportImage = true;
            this.exportWithData = withData;
            this.exportFilename = filename;
            
        }

        #endregion

        #region IDisposable 구현
        /// <summary>
        /// The graph is stopped before the bitmaps that BufferCB draws into are disposed.
        /// </summary>
        public void Dispose()
        {
            CloseCamera();
            CloseGraphics();
        }
        #endregion

        /// <summary>
        /// Buffer에 영상이 caching되면 호출되는 callback 함수
        /// Camera로 부터 이미지를 얻어서 이미지 캡쳐 thread에서 처리하도록 큐에 넣음
        /// </summary>
        /// <param name="SampleTime">Sample Time</param>
        /// <param name="pBuffer">버퍼 포인터</param>
        /// <param name="BufferLen">버퍼의 길이</param>
        /// <returns>성공여부</returns>
		public int BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen)
		{
            // bmp wraps the grabber buffer. bmpEffect holds the filtered copy when any filter is
            // active. Both are disposed in finally whatever happens.
            Bitmap bmp = null;
            Bitmap bmpEffect = null;

            // 필터 처리
            this.preset = this.config.Presets[this.config.CurrentPresetIndex];

            try
            {
                bool depthMonitorState = false;
                double depth = 0;
                // Depth state is read from the live view on every frame. It travels with captured
                // elements and goes to the overlay renderer.
                depthMonitorState = Program.AppMain.liveView.isDepthMonitorStarted;
                if (depthMonitorState)
                {
                    depth = config.Depth;
                }

                // Wraps pBuffer without copying, using the stride from SaveSizeInfo. The bitmap is
                // valid only during this call, so everything kept beyond it is cloned or drawn
                // into another bitmap.
                bmp = new Bitmap(cameraWidth, cameraHeight, this.cameraStride, PixelFormat.Format32bppRgb, pBuffer);
                // A fresh copy is built every frame and the previous one disposed, under the lock
                // that GetPixel and CameraImage read it with.
                lock (imageLock)
                {
                    // The previous copy is disposed only under the lock, so a concurrent GetPixel
                    // or CameraImage never touches a disposed bitmap.
                    if (this.bmpOriginalImage != null) this.bmpOriginalImage.Dispose();
                    this.bmpOriginalImage = new Bitmap(cameraWidth, cameraHeight, PixelFormat.Format32bppArgb);
                    using (System.Drawing.Graphics gg = Graphics.FromImage(this.bmpOriginalImage))
                    {
                        gg.DrawImage(bmp, new Point(0, 0));
                    }
                }

                // Takes the snapshot once, from the raw frame, before any frozen image is painted
                // over it.
                if (saveFrozenScreen)
                {
                    using (Graphics g3 = Graphics.FromImage(bmpFrozenScreen))
                    {
                        g3.Clear(Color.Black);
                        g3.DrawImage(bmp, 0, 0, bmp.Width, bmp.Height);
                    }
                    saveFrozenScreen = false;
                }

                // While frozen, each new frame is overwritten with the snapshot. The filters,
                // captures and overlay below all work on the frozen picture.
                if (useFrozenScreen)
                {
                    using (Graphics g4 = Graphics.FromImage(bmp))
                    {
                        g4.DrawImage(bmpFrozenScreen, 0, 0, bmpFrozenScreen.Width, bmpFrozenScreen.Height);
                    }
                }
                // In camera view the informations panel receives the current frame, including any
                // frozen image but before filters and overlay.
                if (Program.AppMain.ActiveDocumentMode == ViewConstants.CameraView)
                {
                    com.calnodex.AdvRtMonitor.views.toolbars.frmInformations ifm = Program.AppMain.GetChartPanel();
                    if (ifm != null)
                    {
                        ifm.UpdateImage(bmp);
                    }
                }

                // A fresh sequence is built on every frame, so filter toggles apply immediately.
                // The filters run in a fixed order: invert, grayscale, colorize, then high/low
                // pass.
                if (filters != null)
                {
                    FiltersSequence imageEffect = new FiltersSequence();

                    // inversion
                    if (filters.Negative)
                    {
                        imageEffect.Add(new AForge.Imaging.Filters.Invert());
                    }

                    // grayscale
                    if (filters.Grayscale)
                    {
                        imageEffect.Add(new com.calnodex.AdvRtMonitor.imaging.filters.GrayscaleFlat());
                    }

                    // Colorize
                    if (filters.Colorize)
                    {
                        // Limits each channel to the range from 0 to the chosen colour's
                        // component. For example, a colour with blue 0 allows only a blue value of
                        // 0.
                        imageEffect.Add(new ChannelFiltering(
                            new AForge.IntRange(0, filters.ColorizeColor.R),
                            new AForge.IntRange(0, filters.ColorizeColor.G),
                            new AForge.IntRange(0, filters.ColorizeColor.B)));
                    }

                    // hilow pass    
                    if (filters.HiPass || filters.LowPass)
                    {
                        // The side that is switched off is passed as Color.Empty.
                        imageEffect.Add(new HiLowPass(
                            filters.HiPass ? filters.HiPassColor : Color.Empty,
                            filters.LowPass ? filters.LowPassColor : Color.Empty));
                    }

                    if (imageEffect.Count > 0)
                    {
                        // The filters run on a 24bpp copy. The result is drawn over bmp near the
                        // end of the frame and then disposed.
                        Bitmap cloned = AForge.Imaging.Image.Clone(bmp, PixelFormat.Format24bppRgb);
                        bmpEffect = imageEffect.Apply(cloned);
                        cloned.Dispose();
                    }
                }

                // 영상을 저장함
                if (this.imageWriter != null && this.imageWriter.isStarted == true)
                {
                    // Writer work happens only while the writer is started; otherwise pending
                    // requests stay set for a later frame. capImage, capMeasuringObjects and
                    // capPreset are filled when first needed, and later branches in the same frame
                    // reuse them.
                    Bitmap capImage = null;
                    List<MObject> capMeasuringObjects = null;
                    ImageWriterElement iwe = null;
                    com.calnodex.AdvRtMonitor.model.Preset capPreset = null;

                    // Timed capture enqueues a copy on every frame for as long as captureEveryFrame
                    // stays set; it is cleared only by StopCapture.
                    if (this.captureEveryFrame)
                    {
                        if (capImage == null)
                        {
                            // Captures prefer the filtered image when one exists. Cloning detaches
                            // it from the grabber buffer.
                            if (this.filters != null && bmpEffect != null) capImage = (Bitmap)bmpEffect.Clone();
                            else capImage = (Bitmap)bmp.Clone();
                        }
                        if (capMeasuringObjects == null)
                        {
                            // Shallow copy of the list, so objects added or removed later do not
                            // change what was captured.
                            capMeasuringObjects = new List<MObject>(MeasuringObjects);
                        }

                        // includeObjects adds the preset copy, measurements, cursor, guideline,
                        // ruler and depth state. Otherwise only the image is queued.
                        if (config.includeObjects)
                        {
                            if (capPreset == null) capPreset = new com.calnodex.AdvRtMonitor.model.Preset(preset);

                            iwe = new ImageWriterElement(
                            ImageWriterConstants.TimedCapture,
                            null,
                            capImage, capPreset, capMeasuringObjects, CurrentMObject, CurrentMousePosition,
                            config.Guideline,
                            config.GuidelineColor.GetColor(),
                            config.RulerPosition,
                            config.RulerColor.GetColor(),
                            config.RulerOpacity,
                            depthMonitorState, depth);
                        }
                        else
                        {
                            iwe = new ImageWriterElement(
                                ImageWriterConstants.TimedCapture,
                                null,
                                capImage);
                        }

                        this.imageWriter.EnqueueElement(iwe);
                    }

                    // A one-shot request waits while continuous capture is running. A batch
                    // request is queued like a timed capture, and a single capture goes through
                    // PushElement. The flag is cleared before the element is handed over.
                    if (!captureEveryFrame && captureNow)
                    {
                        if (capImage == null)
                        {
                            if (this.filters != null && bmpEffect != null) capImage = (Bitmap)bmpEffect.Clone();
                            else capImage = (Bitmap)bmp.Clone();
                        }
                        if (capMeasuringObjects == null)
                        {
                            capMeasuringObjects = new List<MObject>(MeasuringObjects);
                        }

                        ImageWriterConstants writerMode = this.captureBatch == true ? ImageWriterConstants.TimedCapture : ImageWriterConstants.Capture;
                        if (config.includeObjects)
                        {
                            if (capPreset == null) capPreset = new com.calnodex.AdvRtMonitor.model.Preset(preset);

                            iwe = new ImageWriterElement(
                            writerMode,
                            null,
                            capImage, capPreset, capMeasuringObjects, CurrentMObject, CurrentMousePosition,
                            config.Guideline,
                            config.GuidelineColor.GetColor(),
                            config.RulerPosition,
                            config.RulerColor.GetColor(),
                            config.RulerOpacity,
                            depthMonitorState, depth);
                        }
                        else
                        {
                            iwe = new ImageWriterElement(
                                writerMode,
                                null,
                                capImage);
                        }
                        captureNow = false;
                        if (writerMode == ImageWriterConstants.Capture)
                        {
                            this.imageWriter.PushElement(iwe);
                        }
                        else
                        {
                            this.imageWriter.EnqueueElement(iwe);
                        }                        
                    }

                    // Export reuses an image already cloned in this frame. Otherwise it takes the
                    // unfiltered frame. The request fields are reset once consumed.
                    if (exportImage && !string.IsNullOrEmpty(exportFilename))
                    {
                        if (capImage == null)
                        {
                            capImage = (Bitmap)bmp.Clone();
                        }
                        if (capMeasuringObjects == null)
                        {
                            capMeasuringObjects = new List<MObject>(MeasuringObjects);
                        }

                        if (exportWithData)
                        {
                            if (capPreset == null) capPreset = new com.calnodex.AdvRtMonitor.model.Preset(preset);

                            iwe = new ImageWriterElement(
                                ImageWriterConstants.Export,
                                exportFilename,
                                capImage, capPreset, capMeasuringObjects, CurrentMObject, CurrentMousePosition,
                                config.Guideline,
                                config.GuidelineColor.GetColor(),
                                config.RulerPosition,
                                config.RulerColor.GetColor(),
                                config.RulerOpacity,
                                depthMonitorState, depth);
                        }
                        else
                        {
                            iwe = new ImageWriterElement(
                            ImageWriterConstants.Export,
                            exportFilename,
                            capImage);
                        }
                        exportImage = false;
                        exportWithData = false;
                        exportFilename = string.Empty;

                        this.imageWriter.PushElement(iwe);
                    }

                    // Saving always includes the full data set, with the same image reuse as
                    // export.
                    if (this.saveDocument && !string.IsNullOrEmpty(this.saveFilename))
                    {
                        if (capImage == null)
                        {
                            capImage = (Bitmap)bmp.Clone();
                        }
                        if (capMeasuringObjects == null)
                        {
                            capMeasuringObjects = new List<MObject>(MeasuringObjects);
                        }
                        if (capPreset == null) capPreset = new com.calnodex.AdvRtMonitor.model.Preset(preset);

                        iwe = new ImageWriterElement(
                            ImageWriterConstants.Save,
                            saveFilename,
                            capImage, capPreset, capMeasuringObjects, CurrentMObject, CurrentMousePosition,
                            config.Guideline,
                            config.GuidelineColor.GetColor(),
                            config.RulerPosition,
                            config.RulerColor.GetColor(),
                            config.RulerOpacity,
                            depthMonitorState, depth);

                        saveDocument = false;
                        saveFilename = string.Empty;

                        this.imageWriter.PushElement(iwe);
                    }
                    capMeasuringObjects = null;
                    capImage = null;
                }

                // Maps overlay coordinates from the camera rectangle to the live view's view
                // rectangle.
                using (Graphics g = Graphics.FromImage(bmpOverlayScreen))
                {
                    Rectangle src = new Rectangle(0, 0, cameraWidth, cameraHeight);
                    Rectangle dest = new Rectangle(Program.AppMain.liveView.ViewRectangle.Location, Program.AppMain.liveView.ViewRectangle.Size);

                    // 각각의 측정데이터들을 이미지 위에 그림
                    OverlayRenderer.DrawAll(g, src, dest, preset, MeasuringObjects, CurrentMObject, CurrentMousePosition, depthMonitorState, depth);
                    DateTime dtnow = DateTime.Now;
                    // For example, frames 40 ms apart give 1000 / 40 = 25 frames per second.
                    FPS = 1000.0 / (dtnow - lastFPS).TotalMilliseconds;
                    lastFPS = dtnow;
                }
                using (Graphics org = Graphics.FromImage(bmp))
                {
                    // The overlay is drawn upside down (below), which matches the bottom-up row
                    // order of the grabber buffer.
                    if (bmpEffect != null)
                    {
                        // The filtered image is drawn over the raw frame, so the overlay drawn
                        // next sits on top of the filtered picture.
                        org.DrawImage(bmpEffect, 0, 0, bmpEffect.Width, bmpEffect.Height);
                        bmpEffect.Dispose();
                    }

                    // The three destination points map the upper-left corner to (0,H), the
                    // upper-right to (W,H) and the lower-left to (0,0), which flips the overlay
                    // vertically.
                    org.DrawImage(bmpOverlayScreen, new Point[] { new Point(0, bmpOverlayScreen.Height), new Point(bmpOverlayScreen.Width, bmpOverlayScreen.Height), new Point(0, 0) });
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                // Frees the per-frame bitmaps even when an exception cut the frame short.
                if (bmpEffect != null)
                {
                    bmpEffect.Dispose();
                }
                if (bmp != null)
                {
                    bmp.Dispose();
                }
            }
            // Always returns 0, including when an exception skipped the rest of the frame.
            return 0;
        }

        /// <summary>
        /// Mode 1 in SetCallback selects BufferCB, so this method only releases any sample it is
        /// given.
        /// </summary>
        public int SampleCB(double SampleTime, IMediaSample pSample)
        {
            ReleaseComObject(pSample);
            return 0;
        }

        /// <summary>
        /// Reads the type the grabber actually connected with, which is ARGB32 after Initialize, so
        /// the stride is width × 4; a width of 800 gives 3200. Throws when the format block is not
        /// VIDEOINFO.
        /// </summary>
        private void SaveSizeInfo(ISampleGrabber pSampleGrabber)
        {
            AMMediaType mediaType = new AMMediaType();
            DsError.ThrowExceptionForHR(pSampleGrabber.GetConnectedMediaType(mediaType));
            if ((mediaType.formatType != FormatType.VideoInfo) || (mediaType.formatPtr == IntPtr.Zero))
            {
                throw new NotSupportedException("Unknown Grabber Media Format");
            }

            DirectShowLib.VideoInfoHeader vInfoHeader = (DirectShowLib.VideoInfoHeader)Marshal.PtrToStructure(mediaType.formatPtr, typeof(DirectShowLib.VideoInfoHeader));
            this.cameraWidth = Math.Abs(vInfoHeader.BmiHeader.Width);
            this.cameraHeight = Math.Abs(vInfoHeader.BmiHeader.Height);
            this.cameraStride = this.cameraWidth * (vInfoHeader.BmiHeader.BitCount / 8);

            // The connected media type's format block belongs to the caller and is freed here.
            DsUtils.FreeAMMediaType(mediaType);
            mediaType = null;
        }

        public void InitRuler()
        {
            double calX = preset.CalibrationX;

            switch (preset.RulerUnit)
            {
                case UnitConstants.Pixel:
                    {
                        double compRuler = preset.RulerSize;
                    }
                    break;
                case UnitConstants.MiliMeter:
                    {
                        if (preset.UnitType == UnitConstants.MiliMeter)
                        {
                            double compRuler = preset.RulerSize / calX;
                        }
                        else if (preset.UnitType == UnitConstants.MicroMeter)
                        {
                            double compRuler = (preset.RulerSize * 1000) / calX;
                        }
                        else if (preset.UnitType == UnitConstants.NanoMeter)
                        {
                            double compRuler = (preset.RulerSize * 1000000) / calX;
                        }
                    }
                    break;
                case UnitConstants.MicroMeter:
                    {
                        if (preset.UnitType == UnitConstants.MiliMeter)
                        {
                            double compRuler = (preset.RulerSize / 1000) / calX;
                        }
                        else if (preset.UnitType == UnitConstants.MicroMeter)
                        {
                            double compRuler = (preset.RulerSize) / calX;
                        }
                        else if (preset.UnitType == UnitConstants.NanoMeter)
                        {
                            double compRuler = (preset.RulerSize * 1000) / calX;
                        }
                    }
                    break;
                case UnitConstants.NanoMeter:
                    {
                        if (preset.UnitType == UnitConstants.MiliMeter)
                        {
                            double compRuler = (preset.RulerSize / 1000000) / calX;
                        }
                        else if (preset.UnitType == UnitConstants.MicroMeter)
                        {
                            double compRuler = (preset.RulerSize / 1000) / calX;
                        }
                        else if (preset.UnitType == UnitConstants.NanoMeter)
                        {
                            double compRuler = preset.RulerSize / calX;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Packed YUV subtypes go through the YUV filter and colour space chain. A null config
        /// GUID, which Initialize tolerates, needs no filter.
        /// </summary>
        bool needIATYUVFilter()
        {
            // configuration setting
            Configurations cfg = Configurations.GetInstance();
            // A malformed GUID string makes the Guid constructor throw FormatException.
            Guid mss = cfg.CaptureDeviceGuid != null ? new Guid(cfg.CaptureDeviceGuid) : Guid.Empty;

            // Any one of the five packed YUV subtypes selects the YUV chain.
            if (mss == MediaSubType.YUY2
                || mss == MediaSubType.YV12
                || mss == MediaSubType.YVYU
                || mss == MediaSubType.YUYV
                || mss == MediaSubType.UYVY)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Only the subtype held in mssBayer8 selects the debayer path. Initialize checks this only
        /// after the YUV test has failed.
        /// </summary>
        bool needDeBayerFilter()
        {
             // configuration setting
            Configurations cfg = Configurations.GetInstance();
            Guid mss = cfg.CaptureDeviceGuid != null ? new Guid(cfg.CaptureDeviceGuid) : Guid.Empty;

            Guid mssBayer8 = new Guid("{20385942-0000-0010-8000-00AA00389B71}");
            if (mss == mssBayer8)
                return true;

            return false;
        }

        /// <summary>
        /// Chooses the Bayer-to-RGB path by a case-sensitive substring of the configured device
        /// name. A null name throws inside the try and yields false.
        /// </summary>
        bool needBayerFilter()
        {
            try
            {
                Configurations cfg = Configurations.GetInstance();
                // 인피나DMCC인 경우
                if (cfg.CaptureDeviceName.IndexOf("INFINITY") >= 0)
                    return true;
                
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
